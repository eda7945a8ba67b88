/*
 * Plain data holders with public fields and no logic. walkParameter groups collection settings
 * with lists of SameM and factorInfo entries. factorInfoA adds a value node, colour and type to
 * factorInfo. MeasureNode and NodeValue carry per-node display and result values. channelInfo
 * gives an inclusive index range, and channelInfoValue adds the peak found in it.
 */
using System.Collections.Generic;

namespace TOFMS.BuessinessApp
{
    /// <summary>  
    /// 质量轴系，径向类  
    /// </summary>  
    public class walkParameter
    {
        public walkParameter()
        {
        }

        


        public string startTime;//采集开始时间  

        public float walkSpan;//时间跨度

        public double MZA;
        public double MZB;
        public double MZC;
        public string MZA_str;
        public string MZB_str;
        public string MZC_str;

        public string unit;
        public int startPoint;
        public int RecordSize;
        public int pointCount;
        public string CollectType;

        /// <summary>
        /// Both lists are created with the object, so they are non-null after construction.
        /// </summary>
        public List<SameM> sameMList = new List<SameM>();//同质量数列表  
        public List<factorInfo> factorInfoList = new List<factorInfo>();//因子列表
    }

    public class factorInfo
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public factorInfo()
        {
        }

        public string name;
        public string id;
        public double molecular;
        /// <summary>
        /// Coefficients and peak bounds default to 0, and fd to an empty string.
        /// </summary>
        public double a = 0;
        public double b = 0;
        public double a_h = 0;
        public double b_h = 0;
        public double fdPeak_l = 0;
        public double a_l = 0;
        public double b_l = 0;
        public double fdPeak_h = 0;
        public string fd = "";

        /// <summary>
        /// Defaults to "0", the same text the timers write into node statue properties alongside
        /// "1".
        /// </summary>
        public string statue = "0";
    }

    public class factorInfoA : factorInfo
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public factorInfoA()
            : base()
        {
        }

        public Fpi.Data.Config.ValueNode vnode;
        public System.Drawing.Color color = System.Drawing.Color.Red;

        public string type = "";
    }

    public class MeasureNode
    {
        /// <summary>
        /// Null by default; the correction timers skip sort-list entries whose node is null.
        /// </summary>
        public Fpi.Data.Config.ValueNode node = null;
        public string ValueMember = string.Empty;
        /// <summary>
        /// Defaults are offset 0.1, molecular 1, colour black and isNormal false.
        /// </summary>
        public double offset = 0.1;
        public double molecular = 1;
        public System.Drawing.Color color = System.Drawing.Color.Black;
        public bool isNormal = false;
    }

    public class NodeValue
    {
        public string name;
        public string showName;
        public double value;
        public double value_ug;
        public string unit;
        public double peakValue;
        public int peakIndex;
        public double currentMolecular;
        public string sMolecular;
        /// <summary>
        /// Defaults are red, statue "0" and isTWS false.
        /// </summary>
        public System.Drawing.Color color = System.Drawing.Color.Red;
        public string statue = "0";
        public bool isTWS = false;
    }

    /// <summary>  
    /// 同质量数  
    /// </summary>  
    public class SameM
    {
        public string m;
        public string statue;
        public string name;
    }

    public class channelInfo
    {
        public string molecular;
        /// <summary>
        /// Inclusive bounds into the mass values that TOFMSArithmetic.SeekPeak scans for this key.
        /// </summary>
        public int startChanel;
        public int endChanel;
    }

    public class channelInfoValue : channelInfo
    {
        /// <summary>
        /// Set by SeekPeak: both stay 0 when no value in the range is non-negative, and peakValue
        /// is forced to 0 below the threshold while peakIndex is kept.
        /// </summary>
        public int peakIndex;
        public double peakValue;
    }
}
