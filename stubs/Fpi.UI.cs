// Stand-in for the maker's UI framework (Fpi.UI.*), which cannot be had: the application's before-exit
// event, the base forms the views derive from, and the text box its dialogs use.
using System.Drawing;
using System.Windows.Forms;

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

namespace Fpi.Util.Convert
{
    /// <summary>Keeps the namespace the program imports.</summary>
    internal class NamespaceHolder
    {
    }
}
