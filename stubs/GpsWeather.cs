// Plain stand-in for the GPS receiver and the weather station, which are not here: once a second it sets the
// latitude and longitude nodes (056, 057) and the weather nodes (038-042) from the next line of devices.txt
// beside TOFMS.exe ("id=value;id=value"); after the last line the last values stay; without the file it does
// nothing. DataManager starts it when it loads the data nodes.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Fpi.Log;

namespace Fpi.Data.Config
{
    internal static class GpsWeather
    {
        private static readonly string[] ids = { "056", "057", "038", "039", "040", "041", "042" };
        private static Timer timer;
        private static int line;

        public static void Start(DataManager nodes)
        {
            timer = new Timer(state => Tick(nodes), null, 1000, 1000);
        }

        private static void Tick(DataManager nodes)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices.txt");
            if (!File.Exists(file))
            {
                return;
            }
            string[] lines;
            try
            {
                lines = File.ReadAllLines(file);
            }
            catch (IOException ex)
            {
                LogUtil.Error("GpsWeather", ex.Message);
                return;
            }
            if (line >= lines.Length)
            {
                return;
            }
            foreach (string pair in lines[line++].Split(';'))
            {
                string[] parts = pair.Split('=');
                string id = parts[0].Trim();
                ValueNode node = ids.Contains(id) ? nodes.FindVarNode(id) as ValueNode : null;
                double value;
                if (node != null && parts.Length == 2 && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    node.SetValue(value);
                }
            }
        }
    }
}
