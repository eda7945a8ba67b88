/*
 * Holds peak-finding and smoothing helpers for spectrum arrays. The first SeekPeak scans a float
 * array for local maxima that have enough rising points before them and falling points after.
 * Savgol applies MathTool.Savgol once, or n times in a row. The second SeekPeak takes the maximum
 * within each configured channel range, fills a caller-supplied dictionary with the results and
 * returns their indices.
 */
using System.Collections.Generic;
using Fpi.Util.MathUtil;
namespace TOFMS.BuessinessApp
{
    public class TOFMSArithmetic
    {

        /// <summary>  
        /// 获取峰的位置   
        /// </summary>  
        /// <param name="y">数据</param>  
        /// <param name="pointAmount">候选峰左边和右边邻居的个数</param>  
        /// <param name="limen">峰的最低阀值</param>  
        /// <returns>峰的位置数组, 如果不存在峰则返回 null</returns>  
        public static int[] SeekPeak(float[] y, int pointAmount, float limen)
        {
            // A null array or one with fewer than three points returns null, while a longer array
            // with no peak returns an empty array.
            if (y == null || y.Length < 3)
            {
                return null;
            }
            List<int> peaks = new List<int>();      // 保存候选峰的位置  
            int lastPeak=0;                         // 记录最近的候选峰的位置  
            int matchLeftAmount = 0;                // 记录候选峰的左邻居匹配状况  
            int matchRightAmount = 0;               // 记录候选峰的右邻居匹配状况  

            int len=y.Length;  

            // 扫描数据, 直到出现满足条件的第一个候选峰  
            for (int i = 1; i < len ; i++)
            {
                // 查找数值发生增加的临界点  
                if (y[i] > y[i - 1])
                {
                    // 临界点为最低点, 重新设置匹配邻居点为 0 个  
                    if (matchRightAmount > 0)
                    {
                        matchLeftAmount = 0;
                        matchRightAmount = 0;
                    }
                    
                    // 记录增加的临界点对应 i 的个数   
                    matchLeftAmount++;
                    
                    // 记录此时 i 的值  
                    lastPeak = i;  
                }   
                // 查找数值发生减小的临界点   
                else if (y[i] < y[i - 1])
                {
                    // 有增加临界点的情况下, 记录减小临界点的 i 的个数  
                    if (matchLeftAmount > 0)
                    {
                        matchRightAmount++;
                    }
                }
                // 候选峰的左邻居个数达到要求, 同时右邻居的个数也达到要求  
                // 同时该候选峰大于最低阀值, 则接受该候选峰  
                if (matchLeftAmount >= pointAmount && matchRightAmount >= pointAmount)
                {
                    if (y[lastPeak] > limen)    // 检查阈值  
                    {
                        peaks.Add(lastPeak);
                    }
                    else
                    { 
                        // 忽略的峰  
                    }
                    matchLeftAmount = 0;  
                    matchRightAmount = 0;               
                }
            }
  
            return peaks.ToArray();  
        }

        /// <summary>
        /// Savgol 平滑处理
        /// </summary>
        /// <param name="data"></param>
        /// <param name="window"></param>
        /// <param name="order"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static double[] Savgol(double[] data,int window,int order,int deriv, int n)
        {
            // n below 1 makes one pass, and n of 1 or more makes n passes, each fed the previous
            // result, so n 0 and n 1 both smooth once.
            double[] dataT = null;
            if(n < 1)
            {
                if (data == null) return null;
                dataT = MathTool.Savgol(data, window, order,deriv);
            }
            else
            {
                if (data == null) return null;
                dataT = data;
                for (int i = 0; i < n; i++)
                {
                    dataT = MathTool.Savgol(dataT, window, order, deriv);
                }
            }
            return dataT;
        }

        /// <summary>  
        /// 阈值  
        /// </summary>  
        public static int pointAmount = 3;//顶峰边上几个点低于顶峰  

        /// <summary>
        /// Passed as limen to the first SeekPeak, it keeps any peak whose value is above -0.5.
        /// </summary>
        public static float limen = -0.5f;

        /// <summary>
        /// 寻找峰
        /// </summary>
        /// <param name="massValue"></param>
        /// <param name="chanelDic"></param>
        /// <param name="chanelInfoDic"></param>
        /// <returns></returns>
        public static int[] SeekPeak(List<float> massValue, Dictionary<string, channelInfo> chanelDic,Dictionary<string,channelInfoValue> chanelInfoDic,int PeakThreshold)
        {
            // Each range in chanelDic is inclusive at both ends and must lie inside massValue, or
            // indexing throws.
            if (massValue == null)
            {
                return null;
            }
            List<int> peaks = new List<int>();      // 保存峰的位置 

            foreach (var item in chanelDic)
            {
                // peakValue and peakIndex start at 0. A range with no non-negative value keeps
                // index 0, and because the test is <=, ties move to the later index: equal values
                // at 10 and 11 give 11.
                channelInfoValue chanelInfoValueT = new channelInfoValue { molecular = item.Key,endChanel =item.Value.endChanel,startChanel=item.Value.startChanel};


                for (int i = item.Value.startChanel; i <= item.Value.endChanel;i++)
                {
                    if(chanelInfoValueT.peakValue <= massValue[i])
                    {
                        chanelInfoValueT.peakValue = massValue[i];
                        chanelInfoValueT.peakIndex = i;
                    }
                }
                // Add throws if the key is already present, so chanelInfoDic must not hold any of
                // chanelDic's keys on entry.
                chanelInfoDic.Add(item.Key, chanelInfoValueT);
                // Only the value is zeroed: with threshold 100 and a maximum of 80 at index 412,
                // the entry holds value 0 and index 412, and that index is still returned.
                if(chanelInfoValueT.peakValue < PeakThreshold)//达不到阈值
                {
                    chanelInfoDic[item.Key].peakValue = 0;
                }
            }

            // Returns the peakIndex of every entry in chanelInfoDic, including any entries present
            // before the call, in the dictionary's enumeration order.
            foreach (var item in chanelInfoDic)
            {
                peaks.Add(item.Value.peakIndex);
            }
            return peaks.ToArray();
        }
    }
}
