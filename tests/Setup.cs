using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FPI.DataCollector;
using Fpi.Xml;
using TOFMS.BuessinessApp;

namespace TOFMS.Tests
{
    /// <summary>Starts the program's parts once and gives each test the shipped settings and its own folder.</summary>
    public static class Setup
    {
        /// <summary>
        /// Lazy runs Program.Initialize once per test process. Its default thread-safe mode keeps
        /// test classes running in parallel from initializing twice.
        /// </summary>
        private static readonly Lazy<bool> started = new Lazy<bool>(() =>
        {
            Program.Initialize();
            return true;
        });

        public static void Start()
        {
            bool ok = started.Value;
            // The settings are restored on every call because tests change them in one shared
            // process. The values mza 0.000003 and SampleRate 2.5 must stay in step with IndexOf.
            foreach (KeyValuePair<string, string> setting in new Dictionary<string, string>
            {
                { "SaveType", "0" }, { "SaveMass", "1" }, { "SaveToDB", "1" }, { "timeNum", "2" }, { "fdjz", "1" },
                { "Unit", "ppb" }, { "startpoint", "6001" }, { "SampleRate", "2.5" }, { "SampleLength", "10" }, { "DataManger", "0" },
                { "mza", "0.000003" }, { "mzb", "0" }, { "mzc", "0" }, { "threshold", "10" }, { "UseBlank", "false" }
            })
            {
                VarConfig.SetValue(setting.Key, setting.Value);
            }
            // A fresh SavePath keeps files written by one test out of another's way.
            VarConfig.SetValue("SavePath", NewFolder());
            GlobalManager.autoCorrect = false;
            GlobalManager.GetInstance().CollectType = "1";
            // Emptying both rule tables stops rules loaded at startup from flagging factors in
            // tests that set none.
            GlobalManager.GetInstance().twsDic = new Dictionary<string, TWSInfo>();
            GlobalManager.GetInstance().twsDic1 = new Dictionary<string, TWSInfo1>();
            // Every node is switched on. Nodes with molecular > 0 get a = 1 and b = -4.60517, so a
            // 2000 peak reads 20 as RuleTests expects.
            foreach (MeasureNode node in GlobalManager.GetInstance().measurenodeSortList)
            {
                node.node.SetProperty("statue", "1");
                if (node.molecular > 0)
                {
                    node.node.SetProperty("a", "1");
                    node.node.SetProperty("b", "-4.60517");
                }
            }
        }

        /// <summary>The test's thread acts as the program's UI thread: posted work and timers run on it while it pumps.</summary>
        public static void UiThread()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>A private field of the program's object.</summary>
        public static T Field<T>(object owner, string name)
        {
            // The lookup covers only instance fields of the runtime type. A private field declared
            // on a base type is not found, and a missing name throws NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static string NewFolder()
        {
            // Format "N" gives 32 hex digits without dashes, so every call creates a new
            // directory. Nothing here deletes it.
            string folder = Path.Combine(Path.GetTempPath(), "tofms-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Today's log lines.</summary>
        public static string[] Log()
        {
            // The file name comes from the local date at the moment of the call.
            return File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", DateTime.Now.ToString("yyyy-MM-dd") + ".log"));
        }

        /// <summary>The sample index whose m/z is nearest to the mass, under the settings above.</summary>
        public static int IndexOf(double mass)
        {
            // This inverts mass = 0.000003 × (i / 2.5)². Mass 78 gives 2.5 × √26,000,000 ≈
            // 12747.55, which rounds to 12748.
            return (int)Math.Round(2.5 * Math.Sqrt(mass / 0.000003));
        }
    }

    /// <summary>A digitizer giving a flat baseline of 100 with one-point peaks of the given heights at given masses.</summary>
    public class SpectrumSource : IDataCollectorManager
    {
        /// <summary>
        /// Peak keys are masses and values are heights added on top of the baseline.
        /// </summary>
        public Dictionary<double, double> Peaks = new Dictionary<double, double>();
        public bool Closed;
        public bool Broken;

        public List<double> GetChannelData(long recordSize)
        {
            if (Broken)
            {
                throw new InvalidOperationException("no digitizer");
            }
            // The baseline of 100 fills the whole record before any peak is added.
            List<double> data = new List<double>();
            for (int i = 0; i < recordSize; i++)
            {
                data.Add(100d);
            }
            foreach (KeyValuePair<double, double> peak in Peaks)
            {
                // Peaks are indexed into the full record, not offset by 6000. Two masses that
                // round to one index add together, and an index at or past recordSize throws.
                data[Setup.IndexOf(peak.Key)] += peak.Value;
            }
            return data;
        }

        public void InitManger()
        {
            // Broken makes both InitManger and GetChannelData throw.
            if (Broken)
            {
                throw new InvalidOperationException("no digitizer");
            }
        }

        public void SetManger()
        {
        }

        public void DriverClose()
        {
            // Tests can read Closed to see whether the program shut the digitizer.
            Closed = true;
        }
    }
}
