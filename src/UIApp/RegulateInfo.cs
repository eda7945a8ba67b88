using System.Collections.Generic;

namespace TOFMS.UIApp
{
    /// <summary>
    /// 浓度调谐 of one factor: its m/z and standard concentration, the passes to take and the readings taken.
    /// </summary>
    public class RegulateInfo
    {
        public decimal molecular;
        public decimal concentration;
        public int dataCount;
        public List<decimal> realMzList = new List<decimal>();
        public List<decimal> realValueList = new List<decimal>();
    }
}
