/*
 * Embeds a Chromium browser in a user control and pushes measurement data into the page by
 * evaluating JavaScript calls. InitBrowser starts CEF once per process, creates the browser docked
 * to fill the control, and exposes a JsEvent instance to page script as jsObj. RefershValue,
 * showCurrentValue and showFileValue read records from text files in the current run folder and
 * pass them to page functions. Each record is a comma-separated value,x,y line. Most methods catch
 * exceptions and log them under the tag "InitBrowser". The script calls are started with
 * EvaluateScriptAsync and not awaited, so errors raised in the page do not reach this code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using TOFMS.BuessinessApp;
using Fpi.Xml;
using Fpi.Log;

namespace TOFMS.UIApp
{
    public partial class cefsharpControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Created in InitBrowser; it stays null if initialization threw before the assignment.
        /// </summary>
        private ChromiumWebBrowser _browser;

        public ChromiumWebBrowser ChromiumWebBrowser
        {
            get { return _browser; }
        }

        /// <summary>
        /// The instance page script reaches as jsObj; replaced each time InitBrowser runs.
        /// </summary>
        public JsEvent JsEvent = null;

        /// <summary>
        /// Subfolder appended to FileName to locate the tvoc files.
        /// </summary>
        private string vocDi = "\\浓度信息\\VOC\\";

        public cefsharpControl(string url)
        {
            InitializeComponent();

            InitBrowser(url);
        }
        /// <summary>
        /// 初始嵌入
        /// </summary>
        /// <param name="url"></param>
        public void InitBrowser(string url)
        {
            try
            {
                // CEF can be initialized only once per process, so later controls reuse the
                // existing setup. The relative cache and log paths resolve against the working
                // directory.
                if (!Cef.IsInitialized)
                {
                    CefSettings cefSetting = new CefSettings()
                    {
                        Locale = "zh-CN",
                        CachePath = "CHBrowser/BrowserCache",
                        AcceptLanguageList = "zh-CN,zh;q=0.8",
                        LocalesDirPath = "CHBrowser/localeDir",
                        LogFile = "CHBrowser/LogData",
                        PersistSessionCookies = false,
                        UserAgent = "Mozilla/5.0 (Windows NT 6.1; Win64; x64) AppleWebKit/537.36 (KHTML, like Gecko)"
                              + " Chrome/72.0.3626.81 Safari/537.36",
                        UserDataPath = "CHBrowser/userData"
                    };
                    Cef.Initialize(cefSetting);
                }

                // Only null falls back to the local gaoDe.html in the startup folder; an empty
                // string is passed to the browser as is.
                if (url == null)
                {
                    url = System.Windows.Forms.Application.StartupPath + "\\gaoDe.html";
                }
                _browser = new ChromiumWebBrowser(url);
                _browser.Dock = DockStyle.Fill;
                //cef JS交互(启动场景或新建场景时需加载的内容)

                CefSharpSettings.LegacyJavascriptBindingEnabled = true;
                //cefSharp版本实例化
                JsEvent = new JsEvent();
                // Turning off camel casing keeps the .NET member names, so the page calls
                // jsObj.ShowTestArg rather than showTestArg.
                var opt = new BindingOptions() { CamelCaseJavascriptNames = false };
                _browser.RegisterJsObject("jsObj", JsEvent, opt);
                this.Controls.Add(_browser);
            }
            catch (Exception ex)
            {
                {
                    LogUtil.Error("InitBrowser", ex.Message);
                    LogUtil.Error("InitBrowser", ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Null or empty URLs are ignored and the current page stays loaded.
        /// </summary>
        public void LoadUrl(string url)
        {
            if (!string.IsNullOrEmpty(url))
            {
                _browser.Load(url);
            }
        }

        /// <summary>
        /// Folder of the current cycle: GlobalManager's run folder, with the _N suffix of a day or
        /// hour split (SaveType 1 or 2). Returns an empty string if reading it fails.
        /// </summary>
        public string FileName
        {
            get
            {
                // If GlobalManager.FileName throws, the empty result makes later paths begin with
                // the VOC subfolder alone.
                string fileName = string.Empty;
                try
                {
                    fileName = GlobalManager.FileName;
                }
                catch (Exception ex)
                {
                    LogUtil.Error("InitBrowser", ex.Message);
                    LogUtil.Error("InitBrowser", ex.StackTrace);
                }
                return fileName;
            }
        }
        /// <summary>
        /// Draws the latest segment: it sends the last two records' coordinates and the last
        /// record's value to the page's Translate function. It does nothing when CollectType is
        /// "0", when the file is missing, or when there are fewer than two records.
        /// </summary>
        public void RefershValue()
        {
            try
            {
                if (GlobalManager.GetInstance().CollectType == "0") return;
                // Any Unit other than "ppb", including null, selects the ug file and unit flag 1.
                int unit = VarConfig.GetValue("Unit") == "ppb" ? 0 : 1;//0 ppb 1 ug
                string path;
                if (unit == 1) path = this.FileName + vocDi + "ug_tvoc.txt";
                else path = FileName + vocDi + "ppb_tvoc.txt";
                if (!System.IO.File.Exists(path)) return;
                string text = System.IO.File.ReadAllText(path);
                //去掉换行符  
                text = text.Replace("\n", "");
                // Line feeds are removed first, so both CRLF and CR line endings give one record
                // per line. A file using bare LF becomes a single record.
                string[] records = text.Split('\r');
                List<PointValue> list = new List<PointValue>();
                foreach (var item in records)
                {
                    if (string.IsNullOrEmpty(item))
                        continue;

                    // Field 0 is the value, field 1 is x and field 2 is y. A line with fewer than
                    // three fields throws and ends the whole refresh through the outer catch.
                    PointValue pv = new PointValue
                    {
                        x = item.Split(',')[1],
                        y = item.Split(',')[2],
                        value = item.Split(',')[0]
                    };
                    list.Add(pv);
                }

                if (list.Count < 2)
                    return;

                double totalValue = 0;

                string point1X = list[list.Count - 2].x;
                string point1Y = list[list.Count - 2].y;

                string point2X = list[list.Count - 1].x;
                string point2Y = list[list.Count - 1].y;

                // The loop runs only for m = Count - 1, so totalValue is the last record's value.
                // A parse failure is logged and 0 is sent.
                for (int m = list.Count - 1; m < list.Count; m++)
                {
                    try
                    {
                        totalValue += double.Parse(list[m].value);
                    }
                    catch (Exception ex)
                    {
                        {
                            LogUtil.Error("InitBrowser", ex.Message);
                            LogUtil.Error("InitBrowser", ex.StackTrace);
                        }
                    }
                }

                // Worked example: ppb records "5,120.1,30.2" and "7,120.3,30.4" give
                // Translate('120.1','30.2','120.3','30.4','7','0').
                string str = string.Format("Translate('{0}','{1}','{2}','{3}','{4}','{5}')", point1X, point1Y, point2X, point2Y, totalValue, unit);

                _browser.GetBrowser().MainFrame.EvaluateScriptAsync(str);
            }
            catch (Exception ex)
            {
                {
                    LogUtil.Error("InitBrowser", ex.Message);
                    LogUtil.Error("InitBrowser", ex.StackTrace);
                }
            }
        }

        public void hasDevice(int number)
        {
            try
            {
                // The number is inserted unquoted, so the page receives a numeric literal.
                string str = string.Format("hasDevice({0})", number);
                _browser.GetBrowser().MainFrame.EvaluateScriptAsync(str);
            }
            catch (Exception ex)
            {
                {
                    LogUtil.Error("InitBrowser", ex.Message);
                    LogUtil.Error("InitBrowser", ex.StackTrace);
                }
            }
        }

        public void RefreshCar(string x, string y)
        {
            try
            {
                // Both coordinates are passed as quoted strings.
                string str = string.Format("SetCarCenter('{0}','{1}')", x, y);
                _browser.GetBrowser().MainFrame.EvaluateScriptAsync(str);
            }
            catch (Exception ex)
            {
                {
                    LogUtil.Error("InitBrowser", ex.Message);
                    LogUtil.Error("InitBrowser", ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// 设置JS相关
        /// </summary>
        /// <param name="js"></param>
        public void SetJSToHtml(string js)
        {
            // This call has no try block, so a null browser or other exception reaches the caller.
            _browser.GetBrowser().MainFrame.EvaluateScriptAsync(js);
        }

        /// <summary>
        /// 最后一次数据
        /// </summary>
        /// <param name="datetime"></param>
        /// <param name="index"></param>
        public void showCurrentValue(string datetime, int index)
        {
            // Reads the unit's tvoc file in the VOC folder. index must be below the record count;
            // otherwise the exception is logged and nothing is sent.
            try
            {
                int unit = VarConfig.GetValue("Unit") == "ppb" ? 0 : 1;//0 ppb 1 ug
                // Starts from the ppb file and switches to the ug file when the unit flag is 1.
                string path = FileName + vocDi + "ppb_tvoc.txt";
                if (unit == 1) path = FileName + vocDi + "ug_tvoc.txt";
                if (!System.IO.File.Exists(path)) return;
                string text = System.IO.File.ReadAllText(path);
                //去掉换行符  
                text = text.Replace("\n", "");
                string[] records = text.Split('\r');
                List<PointValue> list = new List<PointValue>();
                foreach (var item in records)
                {
                    if (string.IsNullOrEmpty(item))
                        continue;

                    PointValue pv = new PointValue
                    {
                        x = item.Split(',')[1],
                        y = item.Split(',')[2],
                        value = item.Split(',')[0]
                    };
                    list.Add(pv);
                }
                double totalValue = 0;
                totalValue += double.Parse(list[index].value);
                // Worked example: datetime "t", value 7, x "120.3", y "30.4" and unit "ppb" give
                // showCurrentValue('t','7 ppb' ,'120.3',30.4). Here y is unquoted and the unit
                // follows the value inside one string.
                string str = string.Format("showCurrentValue('{0}','{1} {4}' ,'{2}',{3})", datetime, totalValue, list[index].x, list[index].y, VarConfig.GetValue("Unit"));

                _browser.GetBrowser().MainFrame.EvaluateScriptAsync(str);
            }
            catch (Exception ex)
            {
                {
                    LogUtil.Error("InitBrowser", ex.Message);
                    LogUtil.Error("InitBrowser", ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Sends the file's non-empty lines joined by ';' as one quoted string to the page's
        /// showFileValue function. Worked example: lines "a,b,c" and "d,e,f" give
        /// showFileValue('a,b,c;d,e,f'), and a file with no lines sends showFileValue('').
        /// </summary>
        public void showFileValue(string path)
        {
            try
            {


                if (!System.IO.File.Exists(path)) return;
                string text = System.IO.File.ReadAllText(path);
                //去掉换行符  
                text = text.Replace("\n", "");
                string[] records = text.Split('\r');

                string vocValue = string.Empty;
                foreach (var item in records)
                {
                    if (string.IsNullOrEmpty(item))
                    {
                        continue;
                    }
                    vocValue += string.Format("{0};", item);
                }

                // Removes the separator added after the last record.
                vocValue = vocValue.TrimEnd(';');

                string str = string.Format("showFileValue('{0}')", vocValue);

                _browser.GetBrowser().MainFrame.EvaluateScriptAsync(str);
            }
            catch (Exception ex)
            {
                {
                    LogUtil.Error("InitBrowser", ex.Message);
                    LogUtil.Error("InitBrowser", ex.StackTrace);
                }
            }
        }
    }

    /// <summary>
    /// Raw text fields of one record; parsing to numbers is done by the callers.
    /// </summary>
    public class PointValue
    {
        public string x;
        public string y;
        public string value;
    }
}
