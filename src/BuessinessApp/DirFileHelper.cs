using System.IO;

namespace TOFMS.BuessinessApp
{
    /// <summary>
    /// 目录操作
    /// </summary>
    public class DirFileHelper
    {
        public static bool IsExistDirectory(string path)
        {
            return Directory.Exists(path);
        }

        public static void CreateDir(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Files of the folder that match the pattern, with those of its subfolders when isSearchChild is set.
        /// </summary>
        public static string[] GetFileNames(string directoryPath, string searchPattern, bool isSearchChild)
        {
            return Directory.GetFiles(directoryPath, searchPattern, isSearchChild ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
        }
    }
}
