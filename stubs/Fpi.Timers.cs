// Stand-in for the maker's timer framework (Fpi.Timers), which cannot be had. A timer runs its action every
// timespan ms, never two runs at once; on the thread that started it when that thread has a WinForms
// synchronization context, else on a worker thread.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Fpi.Log;
using Fpi.Xml;

namespace Fpi.Timers
{
    public interface ITimerAction
    {
        void OnTimer(string instrumentId);
    }

    public class Timer : BaseNode
    {
        public int timespan = 1000;
        public bool autoStart;
        public bool runImmediately;
        public int weight;
        public int priority;
        public object timerTrigger;

        private readonly object sync = new object();
        private ITimerAction action;
        private System.Threading.Timer worker;
        private SynchronizationContext context;
        private int generation;
        private bool alive;

        public bool Alive
        {
            get { return alive; }
        }

        public void SetTimerAction(ITimerAction action)
        {
            this.action = action;
        }

        public void Start()
        {
            lock (sync)
            {
                Stop();
                context = SynchronizationContext.Current as WindowsFormsSynchronizationContext;
                alive = true;
                int run = ++generation;
                worker = new System.Threading.Timer(state => Tick(run), null, runImmediately ? 0 : timespan, Timeout.Infinite);
            }
        }

        public void Stop()
        {
            lock (sync)
            {
                alive = false;
                if (worker != null)
                {
                    worker.Dispose();
                    worker = null;
                }
            }
        }

        private void Tick(int run)
        {
            if (context != null)
            {
                context.Post(state => Run(run), null);
            }
            else
            {
                Run(run);
            }
        }

        private void Run(int run)
        {
            if (!alive || run != generation)
            {
                return;
            }
            try
            {
                action.OnTimer("");
            }
            catch (Exception ex)
            {
                LogUtil.Error("Timer", ex.Message);
            }
            lock (sync)
            {
                if (alive && run == generation)
                {
                    worker.Change(timespan, Timeout.Infinite);
                }
            }
        }
    }

    public class TimerManager
    {
        private static readonly TimerManager instance = new TimerManager();
        private readonly List<Timer> timers = new List<Timer>();

        public static TimerManager GetInstance()
        {
            return instance;
        }

        public void RegisterTimer(Timer timer)
        {
            lock (timers)
            {
                timers.Add(timer);
            }
        }
    }
}
