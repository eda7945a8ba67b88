/*
 * Timer action whose tick handler body is empty, so ticks change no state.
 */
using Fpi.Timers;
using Fpi.Xml;

namespace TOFMS.BuessinessApp
{
    public class MCPDataTimer:BaseNode, ITimerAction
    {
		public Fpi.Timers.Timer timer;
        

        public void OnTimer(string instrumentId)
        {
             
        }
    }
}
