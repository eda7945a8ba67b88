using Fpi.Timers;

namespace TOFMS.BuessinessApp
{
    /// <summary>
    /// Timer action whose tick handler and CloseDeviece method have empty bodies; lastVo starts at
    /// -1.
    /// </summary>
    public class SystemAlarmTimer : Fpi.Xml.BaseNode, ITimerAction
    {
		public Fpi.Timers.Timer timer;
		
        private double lastVo = -1;

        public void OnTimer(string instrumentId)
        {
             
        }

        /// <summary>
        /// 关闭设备
        /// </summary>
        public void CloseDeviece()
        {

        }
    }
}
