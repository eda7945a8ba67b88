using System.IO;

namespace TOFMS.BuessinessApp
{
    /// <summary>
    /// 文件操作: both writers append and create the folder when it is missing.
    /// </summary>
    public class FileOperateHelper
    {
        /// <summary>
        /// Appends the text as one line.
        /// </summary>
        public static void WriteFile(string path, string content)
        {
            FolderCreate(Path.GetDirectoryName(path));
            File.AppendAllText(path, content + "\r\n");
        }

        /// <summary>
        /// Appends the bytes.
        /// </summary>
        public static void CreateFile(string path, byte[] buffer)
        {
            FolderCreate(Path.GetDirectoryName(path));
            using (FileStream stream = new FileStream(path, FileMode.Append, FileAccess.Write))
            {
                stream.Write(buffer, 0, buffer.Length);
            }
        }

        public static void FolderCreate(string path)
        {
            Directory.CreateDirectory(path);
        }
    }
}
