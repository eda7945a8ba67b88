/*
 * Holds values the page script sets through the browser's registered object. ShowTestArg stores
 * its argument in MessageText. ShowTest parses Index as an integer and logs the error if that
 * fails.
 */
using System;
using CefSharp.WinForms;
using Fpi.Log;

namespace TOFMS.UIApp
{
    public class JsEvent
    {

        public string MessageText { get; set; }
        public string Index
        {
            get; set;
        }
        public void ShowTest()
        {
            try
            {
                int index = int.Parse(Index);
            }
            catch (Exception ex)
            {
                {
                    LogUtil.Error("InitBrowser", ex.Message);
                    LogUtil.Error("InitBrowser", ex.StackTrace);
                }
            }
        }

        public void ShowTestArg(string ss)
        {
            MessageText = ss;
        }
    }
}
