// Stand-in for the maker's UI framework (Fpi.UI.*), which cannot be had: the application's before-exit event.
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

namespace Fpi.UI.PC.CustomControl
{
    /// <summary>Keeps the namespace the program imports.</summary>
    internal class NamespaceHolder
    {
    }
}
