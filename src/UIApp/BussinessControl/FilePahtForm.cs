/*
 * Loads the task settings (save folder, project name, area and operator) from VarConfig when the
 * form opens, and lets the user browse for the folder. On confirm it checks the entered names and
 * makes sure the folder exists. It then writes the values back to VarConfig and GlobalManager,
 * saves the config and closes with OK. SetTestName fills the name box, but Load replaces that text
 * unless "GasUsed" is "true".
 */
using System;
using System.Windows.Forms;
using Fpi.Log;
using Fpi.Util;
using Fpi.Xml;
using System.IO;
using System.Text.RegularExpressions;
using Fpi.Data;

namespace TOFMS.UIApp.BussinessControl
{
    public partial class FilePahtForm : Form
    {
        public FilePahtForm()
        {
            InitializeComponent();
        }

        private void FilePahtForm_Load(object sender, EventArgs e)
        {
            txtSavePath.Text = VarConfig.GetValue("SavePath");
            // When "GasUsed" is "true", the name box keeps whatever SetTestName put there before
            // the form loaded.
            if (VarConfig.GetValue("GasUsed") != "true")
            {
                txtTestName.Text = VarConfig.GetValue("TestName");
            }
            txtTestAddress.Text = VarConfig.GetValue("TestAddress");
            txtOperator.Text = VarConfig.GetValue("Operator");
            // Every load starts in the second mode, whatever was chosen last time.
            cmbCollectType.SelectedIndex = 1;
        }

        public void SetTestName(string testName)
        {
            this.txtTestName.Text = testName;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The multiline boxes are compared with CR/LF stripped; the operator text is not
            // stripped, so an operator containing a line break always counts as changed. If
            // nothing changed, any answer but Yes leaves the dialog open unsaved.
            if (VarConfig.GetValue("SavePath") == txtSavePath.Text.Replace("\r\n", "") &&
                VarConfig.GetValue("TestName") == txtTestName.Text.Replace("\r\n", "") &&
                VarConfig.GetValue("TestAddress") == txtTestAddress.Text.Replace("\r\n", "") &&
                VarConfig.GetValue("Operator") == txtOperator.Text)
            {
                if (TOFMS.BuessinessApp.GlobalManager.QuestionMessage("是否保存任务信息?") != DialogResult.Yes)
                {
                    return;
                }
            }

            // The three fields are joined only for the character checks, e.g. "A" + "B" + "C"
            // gives "ABC"; the result is never used as a path.
            string filePath = txtTestName.Text + txtTestAddress.Text + txtOperator.Text;
            filePath = filePath.Replace("\r\n", "").Replace("\r", "").Replace("\n", "");

            // Empty input skips both checks.
            if (filePath != "")
            {
                //保存到电脑绝对路径:(或相对路径)	^([a-zA-Z]:\\)?[^\/\:\*\?\"\<\>\|\,]*$
                Regex regex = new Regex(@"^([a-zA-Z]:\\)?[^\/\:\*\?\""\<\>\|\,]*$");
                Match ma = regex.Match(filePath);
                if (!ma.Success)
                {
                    MessageBox.Show("非法的文件保存路径，请重新选择或输入！");
                    return;
                }

                //保存到电脑的文件名不允许出现 [/ : *  ?  " < > | ,]
                regex = new Regex(@"^[^\/\:\*\?\""\<\>\|\,]+$");
                // For non-empty input this pattern requires that no character is / : * ? " < > |
                // or a comma; backslashes still pass.
                ma = regex.Match(filePath);
                if (!ma.Success)
                {
                    MessageBox.Show("请勿在文件名中包含\\ / : * ？ \" < > |等字符，请重新输入有效文件名！");
                    return;
                }
            }

            // The save path must be a folder that exists or can be made; nothing is set until it is.
            try
            {
                // An empty path makes CreateDirectory throw, which ends in the catch below.
                if (!Directory.Exists(txtSavePath.Text)) Directory.CreateDirectory(txtSavePath.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("非法的文件保存路径，请重新选择或输入！");
                return;
            }

            VarConfig.SetValue("SavePath", txtSavePath.Text.Replace("\r\n", ""));
            VarConfig.SetValue("TestName", txtTestName.Text.Replace("\r\n", ""));
            VarConfig.SetValue("TestAddress", txtTestAddress.Text.Replace("\r\n", ""));
            VarConfig.SetValue("Operator", txtOperator.Text.Replace("\r\n", ""));

            TOFMS.BuessinessApp.GlobalManager.SavePath = txtSavePath.Text.Replace("\r\n", "");
            // Stores the index as text, "0" or "1", not the item label.
            TOFMS.BuessinessApp.GlobalManager.GetInstance().CollectType = cmbCollectType.SelectedIndex.ToString();
            try
            {
                VarConfig.Save();
            }
            catch (Exception ex)
            {
                // A failed save is logged and shown; the run still starts with the settings above.
                LogUtil.Error("VarConfigSave", ex.StackTrace);
                LogUtil.Error("VarConfigSave", ex.Message);
                MessageBox.Show("任务信息保存失败：" + ex.Message);
            }
            // Setting DialogResult closes the modal dialog with OK, even after a failed config
            // save.
            DialogResult = DialogResult.OK;
        }

        private void btnPathSet_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fd = new FolderBrowserDialog())
            {
                fd.ShowNewFolderButton = true;
                // Browsing starts at the saved path, not at what the box currently shows.
                fd.SelectedPath = VarConfig.GetValue("SavePath");

                if (fd.ShowDialog() == DialogResult.OK)
                {
                    txtSavePath.Text = fd.SelectedPath;
                }
            }
        }

        private void txtTestName_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
