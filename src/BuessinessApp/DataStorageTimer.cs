/*
 * On each tick, saves data stamped with the current time through DBHelper.SaveData; a failure is
 * logged with a prefixed message instead of propagating.
 */
using Fpi.HB.Business.DB;
using Fpi.Log;
using Fpi.Timers;
using System;
using Fpi.Xml;

namespace TOFMS.BuessinessApp
{
    public class DataStorageTimer:BaseNode, ITimerAction
    {
		public Fpi.Timers.Timer timer;
        
        public void OnTimer(string instrumentId)
        {
            try
            {
                DBHelper.SaveData(DateTime.Now);
            }
            catch (Exception ex)
            {
                LogUtil.Error("数据存储定时器出错：" + ex.Message);
            }
        }
    }
}
