using Fpi.Xml;
using Fpi.Timers;

namespace TOFMS.BuessinessApp
{
    public class SetVolTimer:BaseNode,ITimerAction
    {
		public Fpi.Timers.Timer timer;

        /// <summary>
        /// Timer action whose tick handler body is empty, so ticks change nothing.
        /// </summary>
        public void OnTimer(string instrumentId)
        {
             
        }
    }
}
