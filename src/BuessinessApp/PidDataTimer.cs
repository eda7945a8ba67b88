/*
 * Tracks on-periods of the state node sys.140 on each tick and records them through
 * SaveDataHelper. The first tick that finds the node fetches PID_ID, and later ticks keep it. When
 * the value goes on, the open time is stored and a detail row inserted. When it goes off, the
 * elapsed seconds are added to the total, the detail row is closed and OpenPidTime returns to
 * DateTime.MinValue, which CustomTimerManager also checks at exit.
 */
using Fpi.Data.Config;
using Fpi.Log;
using Fpi.Timers;
using Fpi.Xml;
using System;

namespace TOFMS.BuessinessApp
{
    public class PidDataTimer:BaseNode, ITimerAction
    {
		public Fpi.Timers.Timer timer;
		
        public void OnTimer(string instrumentId)
        {
            try
            {
                StateNode state = DataManager.GetInstance().FindVarNode("sys.140") as StateNode;//PID
                // If the node is missing or is not a StateNode, the cast gives null and the tick
                // does nothing.
                if (state != null)
                {
                    bool value = state.GetValue();
                    // 0 means no ID has been fetched yet.
                    if (GlobalManager.GetInstance().PID_ID == 0)
                    {
                        GlobalManager.GetInstance().PID_ID = TOFMS.DBApp.SaveDataHelper.GetPidID(DateTime.Now);
                    }
                    if (value)
                    {
                        // Only the first on-tick of a period opens it, so consecutive on-ticks
                        // insert a single detail row.
                        if (GlobalManager.GetInstance().OpenPidTime == DateTime.MinValue)
                        {
                            GlobalManager.GetInstance().OpenPidTime = DateTime.Now;
                            GlobalManager.GetInstance().PID_DETAIL_ID = TOFMS.DBApp.SaveDataHelper.InsertPidDetail(GlobalManager.GetInstance().OpenPidTime, GlobalManager.GetInstance().PID_ID);
                        }
                    }
                    else
                    {
                        if (GlobalManager.GetInstance().OpenPidTime != DateTime.MinValue)
                        {
                            // Example: opened 120 seconds ago gives timeTotal 120.
                            double timeTotal = (DateTime.Now - GlobalManager.GetInstance().OpenPidTime).TotalSeconds;
                            TOFMS.DBApp.SaveDataHelper.UpdatePidTotalTime(timeTotal, GlobalManager.GetInstance().PID_ID, "");

                            TOFMS.DBApp.SaveDataHelper.UpdatePidDetail(DateTime.Now, GlobalManager.GetInstance().PID_DETAIL_ID);
                            // Reset so the next on-tick opens a new period and a repeated off-tick
                            // writes nothing.
                            GlobalManager.GetInstance().OpenPidTime = DateTime.MinValue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("PID定时器：" + ex.Message);
            }
        }
    }
}
