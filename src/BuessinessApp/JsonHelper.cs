/*
 * Converts objects to and from JSON with JavaScriptSerializer. Each call makes a new serializer
 * and raises its length limit to Int32.MaxValue in both directions, so large payloads are not
 * rejected by the default cap. The file also declares plain data holders: channel parameters used
 * by the run timer, and two records of tws, fdb, offset and minimum-strength values, the second
 * carrying four tws and fdb values.
 */
using System;
using System.Web.Script.Serialization;

namespace TOFMS.BuessinessApp
{
    public  class JsonHelper
    {
        /// <summary>  
        /// 对象转换为Json字符串  
        /// </summary>  
        /// <param name="obj">对象</param>  
        /// <returns>Json字符串</returns>  
        public static string ObjectToString<T>(T obj)
        {
            JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
            jsSerializer.MaxJsonLength = Int32.MaxValue;
            return jsSerializer.Serialize(obj);
        }

        /// <summary>  
        /// Json字符串转换为对象  
        /// </summary>  
        /// <typeparam name="T"></typeparam>  
        /// <param name="content">Json字符串</param>  
        /// <returns></returns>  
        public static T StringToObject<T>(string content)
        {
            JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
            jsSerializer.MaxJsonLength = Int32.MaxValue;
            return jsSerializer.Deserialize<T>(content);
        }
    }

    /// <summary>
    /// 通道
    /// </summary>
    public class ChanelParams
    {
        /// <summary>
        /// ProcessRunningTimer uses Index to find the channel again in the global list and CName in
        /// its log messages. It uses idStr as a semicolon-separated list of node FullIds to set to
        /// 1, and logs BTime and STime when a run starts.
        /// </summary>
        public int Index;
        public string CName;
        public string MN;
        public double STime;
        public double BTime;
        public bool Used;
        public double ChanelLength;
        public double SamplingFlow;
        public double DelayTime;
        public string idStr;
    }

    public class TWSInfo
    {
        public string name;
        /// <summary>
        /// Decimal fields hold these values exactly, with no binary rounding, when they are
        /// serialized.
        /// </summary>
        public decimal tws;
        public decimal valueOffset;
        public decimal minStrength;
        public decimal fdb;
    }

    public class TWSInfo1
    {
        public string name;
        public decimal tws1;
        public decimal tws2;
        public decimal tws3;
        public decimal tws4;
        public decimal valueOffset;
        public decimal minStrength;
        public decimal fdb1;
        public decimal fdb2;
        public decimal fdb3;
        public decimal fdb4;
    }
}
