/*
 * Keeps the application's timer actions as public fields on one lazily created shared instance,
 * whose constructor fills it through loadXml. Initialize must be called to hook the exit event. On
 * exit, the handler closes any MCP or PID on-period still open by writing its elapsed seconds and
 * end time through SaveDataHelper.
 */
using System;
using Fpi.Xml;
using Fpi.Util.Interfaces.Initialize;
using TOFMS.DBApp;

namespace TOFMS.BuessinessApp
{
    public class CustomTimerManager : BaseNode,IInitialization
    {
		
		#region 单例模式
		private static readonly object syncObj = new object();
        private static CustomTimerManager instance =null;

        private CustomTimerManager()
        {
            this.loadXml();
        }

        public static CustomTimerManager GetInstance()
        {
            // The null check and construction happen under syncObj, so concurrent first calls
            // build only one instance.
            lock (syncObj)
            {
                if (instance == null)
                {
                    instance = new CustomTimerManager();
                }
            }
            return instance;
        }

		public void Initialize()
        {
            // Each call adds one more handler, so a second call would run the exit bookkeeping
            // twice.
            Fpi.UI.PC.Config.UIManager.GetInstance().BeforeExitEvent += new Fpi.UI.PC.Config.UIManager.BeforeExitHandler(SystemHelper_BeforeExitEvent);
        }


        private void SystemHelper_BeforeExitEvent()
        {
            // DateTime.MinValue marks that no period is open, the same marker PidDataTimer uses
            // for OpenPidTime.
            if (GlobalManager.GetInstance().OpenMCPTime != DateTime.MinValue)
            {
                // Example: a period opened 90 seconds before exit adds 90 to the total.
                double timeTotal = (DateTime.Now - GlobalManager.GetInstance().OpenMCPTime).TotalSeconds;
                SaveDataHelper.UpdateMCPTotalTime(timeTotal, GlobalManager.GetInstance().MCP_ID, "");

                SaveDataHelper.UpdateMCPDetail(DateTime.Now, GlobalManager.GetInstance().MCP_DETAIL_ID);
            }

            // Closes an open PID period the same way PidDataTimer does when the state goes off,
            // but leaves OpenPidTime unchanged.
            if (GlobalManager.GetInstance().OpenPidTime != DateTime.MinValue)
            {
                double timeTotal = (DateTime.Now - GlobalManager.GetInstance().OpenPidTime).TotalSeconds;
                SaveDataHelper.UpdatePidTotalTime(timeTotal, GlobalManager.GetInstance().PID_ID, "");

                SaveDataHelper.UpdatePidDetail(DateTime.Now, GlobalManager.GetInstance().PID_DETAIL_ID);
            }
        }

        #endregion

        #region 属性

        /// <summary>
        /// Timer-action slots; nothing in this class assigns them.
        /// </summary>
        public PidDataTimer pidDataTimer;

        public MCPDataTimer mCPDataTimer;

        public DataStorageTimer dataStorageTimer;

        public SetVolTimer setVolTimer;

        public SystemAlarmTimer systemAlarmTimer;

        public ProcessRunningTimer processRunningTimer;

        public AutoCorrectTimer autoCorrectTimer;

        public AutoCorrect1Timer autoCorrect1Timer;
        public Auto200CorrectTimer auto200CorrectTimer;
        #endregion
    }
}
