/*
 * A small dialog for picking a folder. The folder can be typed in or chosen with browse. OK copies
 * the text into AutoCalculateParamPath and closes the dialog with OK.
 */
using System;
using System.Windows.Forms;

namespace TOFMS.UIApp
{
    /// <summary>
    /// 选择数据文件夹: the folder whose runs are calculated (AutoCalculateParamPath).
    /// </summary>
    public partial class AutoCalculateParam : Form
    {
        public string AutoCalculateParamPath;

        public AutoCalculateParam()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderDlg = new FolderBrowserDialog())
            {
                // The browser opens at the typed path.
                folderDlg.SelectedPath = txtPath.Text;
                if (folderDlg.ShowDialog() == DialogResult.OK)
                {
                    txtPath.Text = folderDlg.SelectedPath;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The text is taken as typed, with no check that the folder exists.
            AutoCalculateParamPath = txtPath.Text;
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
