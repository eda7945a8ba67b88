// Plain stand-in for the embedded Chromium browser (CefSharp, CefSharp.WinForms), which is not here: the
// browser control shows the address it loaded and, line by line, each script it was asked to run.
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp
{
    public static class Cef
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// Ignores the settings and always returns true; CefSharp's Initialize starts Chromium and
        /// can return false.
        /// </summary>
        public static bool Initialize(WinForms.CefSettings settings)
        {
            IsInitialized = true;
            return true;
        }
    }

    public static class CefSharpSettings
    {
        public static bool LegacyJavascriptBindingEnabled { get; set; }
    }

    public class BindingOptions
    {
        public bool CamelCaseJavascriptNames { get; set; }
    }

    public interface IBrowser
    {
        IFrame MainFrame { get; }
    }

    public interface IFrame
    {
        Task<object> EvaluateScriptAsync(string script);
    }
}

namespace CefSharp.WinForms
{
    public class CefSettings
    {
        public string Locale { get; set; }
        public string CachePath { get; set; }
        public string AcceptLanguageList { get; set; }
        public string LocalesDirPath { get; set; }
        public string LogFile { get; set; }
        public bool PersistSessionCookies { get; set; }
        public string UserAgent { get; set; }
        public string UserDataPath { get; set; }
    }

    public class ChromiumWebBrowser : TextBox, IBrowser, IFrame
    {
        private readonly Dictionary<string, object> jsObjects = new Dictionary<string, object>();

        public ChromiumWebBrowser(string address)
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
            WordWrap = false;
            Load(address);
        }

        public IFrame MainFrame
        {
            get { return this; }
        }

        public void Load(string url)
        {
            Text = url;
        }

        public IBrowser GetBrowser()
        {
            return this;
        }

        public void RegisterJsObject(string name, object objectToBind, BindingOptions options)
        {
            jsObjects[name] = objectToBind;
        }

        /// <summary>
        /// Only appends the script and completes at once with null; CefSharp runs it in the page
        /// and returns its result.
        /// </summary>
        public Task<object> EvaluateScriptAsync(string script)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => AppendText("\r\n" + script)));
            }
            else
            {
                AppendText("\r\n" + script);
            }
            return Task.FromResult<object>(null);
        }
    }
}
