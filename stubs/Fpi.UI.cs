// Stand-in for the maker's UI framework (Fpi.UI.*), which cannot be had: the application's before-exit
// event, the base forms the views derive from, the text box its dialogs use, the progress dialog that runs
// work on a worker thread, and the export of a grid to an .xls file (through NPOI).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Fpi.UI.PC.Config
{
    public class UIManager
    {
        private static readonly UIManager instance = new UIManager();

        public delegate void BeforeExitHandler();

        public event BeforeExitHandler BeforeExitEvent;

        public static UIManager GetInstance()
        {
            return instance;
        }

        /// <summary>Raised by the main window when it closes.</summary>
        public void RaiseBeforeExit()
        {
            if (BeforeExitEvent != null)
            {
                BeforeExitEvent();
            }
        }
    }
}

namespace Fpi.UI.PC.DockForms
{
    /// <summary>A view of the main window.</summary>
    public class BaseMainView : Form
    {
    }

    /// <summary>A window of the main window.</summary>
    public class BaseWindow : Form
    {
    }
}

namespace Fpi.UI.Common
{
    public enum ExcelColumnType
    {
        NUMBER,
        TEXT
    }

    public static class FileHelper
    {
        /// <summary>The grid's header and rows into an .xls sheet; NUMBER columns are written as numbers.</summary>
        public static void SaveListViewToExcelFile(DataGridView view, List<ExcelColumnType> columns, string fileName)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < view.Columns.Count; c++)
            {
                header.CreateCell(c).SetCellValue(view.Columns[c].HeaderText);
            }
            for (int r = 0; r < view.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < view.Columns.Count; c++)
                {
                    string text = Convert.ToString(view.Rows[r].Cells[c].Value);
                    double number;
                    if (columns[c] == ExcelColumnType.NUMBER && double.TryParse(text, out number))
                    {
                        row.CreateCell(c).SetCellValue(number);
                    }
                    else
                    {
                        row.CreateCell(c).SetCellValue(text);
                    }
                }
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                workbook.Write(stream);
            }
        }
    }
}

namespace Fpi.UI.Common.Progress
{
    public enum ProgressBarType
    {
        Marquee_Text
    }

    /// <summary>
    /// Shows its text while the action runs with its argument on a worker thread, then raises ActionCompleted
    /// (with the exception, if any) on the dialog's thread and closes.
    /// </summary>
    public class ProgressDialog : Form
    {
        private readonly Action<object> action;
        private readonly object arg;
        private readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public delegate void ActionCompletedEventHandler(object sender, Exception ex);

        public event ActionCompletedEventHandler ActionCompleted;

        public ProgressDialog(Action<object> action, object arg, string title, bool a, bool b, ProgressBarType type, int min, int max)
        {
            this.action = action;
            this.arg = arg;
            Text = title;
            Size = new Size(300, 80);
            Controls.Add(label);
        }

        public void SetInfo(string info)
        {
            label.Text = info;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            new Thread(() =>
            {
                Exception error = null;
                try
                {
                    action(arg);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                BeginInvoke((MethodInvoker)(() =>
                {
                    if (ActionCompleted != null)
                    {
                        ActionCompleted(this, error);
                    }
                    Close();
                }));
            }) { IsBackground = true }.Start();
        }
    }
}

namespace Fpi.UI.Common.PC.Controls
{
    public enum TextInputType
    {
        String
    }

    /// <summary>A text box with the input settings its designers set.</summary>
    public class FpiTextBox : TextBox
    {
        public bool CanEmpty { get; set; }
        public int DigitLength { get; set; }
        public TextInputType InputType { get; set; }
        public Color InvalidBackColor { get; set; }
        public bool IsValidCheck { get; set; }
        public string Label { get; set; }
        public string MaxValue { get; set; }
        public string MinValue { get; set; }
    }
}

namespace Fpi.UI.PC.CustomControl
{
    /// <summary>Keeps the namespace the program imports.</summary>
    internal class NamespaceHolder
    {
    }
}

namespace Fpi.HB.Business.Common
{
    /// <summary>Keeps the namespace the program imports.</summary>
    internal class NamespaceHolder
    {
    }
}

namespace Fpi.Util.Convert
{
    /// <summary>Keeps the namespace the program imports.</summary>
    internal class NamespaceHolder
    {
    }
}

namespace Fpi.Operation
{
    /// <summary>Keeps the namespace the program imports.</summary>
    internal class NamespaceHolder
    {
    }
}

namespace Lxsoft.Controls
{
    /// <summary>Keeps the namespace the program imports.</summary>
    internal class NamespaceHolder
    {
    }
}
