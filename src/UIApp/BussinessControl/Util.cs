using System;
using System.Windows.Forms;

namespace TOFMS.UIApp.BussinessControl
{
    public static class Util
    {
        /// <summary>
        /// InitControl on every INodeControl inside the control.
        /// </summary>
        public static void InitControls(Control control)
        {
            ForEachNodeControl(control, node => node.InitControl());
        }

        /// <summary>
        /// RefershValue on every INodeControl inside the control.
        /// </summary>
        public static void RefershControls(Control control)
        {
            ForEachNodeControl(control, node => node.RefershValue());
        }

        private static void ForEachNodeControl(Control control, Action<INodeControl> action)
        {
            foreach (Control child in control.Controls)
            {
                INodeControl node = child as INodeControl;
                if (node != null)
                {
                    action(node);
                }
                ForEachNodeControl(child, action);
            }
        }

        /// <summary>
        /// The distance in km between two longitude/latitude points (haversine, earth radius 6371 km).
        /// </summary>
        public static double GetDistance(double lng1, double lat1, double lng2, double lat2)
        {
            double radLat1 = lat1 * Math.PI / 180d;
            double radLat2 = lat2 * Math.PI / 180d;
            double a = Math.Pow(Math.Sin((radLat2 - radLat1) / 2d), 2d)
                + Math.Cos(radLat1) * Math.Cos(radLat2) * Math.Pow(Math.Sin((lng2 - lng1) * Math.PI / 180d / 2d), 2d);
            return 2d * 6371d * Math.Asin(Math.Sqrt(a));
        }
    }
}
