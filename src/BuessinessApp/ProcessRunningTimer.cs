/*
 * Whenever none of the five listed operations is running, starts the JYFX operation for one
 * channel. DTDPattern picks the channel: TRUE cycles through GlobalManager.channelInfosList in
 * order using fxIndex, and FALSE draws channels at random, without repeats, from a static queue.
 * Node states are switched to the channel's idStr only when it differs from the last one applied.
 * The queue is refilled when empty, from channelInfosJQLXList if it has entries, which also sets
 * JQLX, or otherwise from channelInfosList.
 */
using Fpi.Log;
using Fpi.Operations.Config;
using Fpi.Timers;
using Fpi.Xml;
using System;
using System.Collections.Generic;

namespace TOFMS.BuessinessApp
{
    public class ProcessRunningTimer : BaseNode, ITimerAction
    {
		public Fpi.Timers.Timer timer;
      
        /// <summary>
        /// The idStr applied last. It starts empty, so the first channel with a non-empty idStr
        /// triggers a node update.
        /// </summary>
        private string lastIds = string.Empty;

        /// <summary>
        /// JYFX is the operation started on each run; both are passed to OperationManager as
        /// operation IDs.
        /// </summary>
        public string JYFX = "JYFX";
        public string DQCX = "DQCX";
        /// <summary>
        /// IsAnyOperationRunning treats any of these as busy, and StopOperation cancels all of them.
        /// </summary>
        string[] ids = new string[] { "DQCX", "JYFX", "CBLY", "DJ", "YC" };

        /// <summary>
        /// Incremented once per started operation in either mode.
        /// </summary>
        public static int runIndex=0;
        /// <summary>
        /// 分析时的通道集合索引
        /// </summary>
        public static int fxIndex = 0;
        /// <summary>
        /// The channel of the most recent run. SetNodeStatue reads it, and so does the TRUE-mode
        /// resume when channelSet is true.
        /// </summary>
        public static ChanelParams currentChanel = null;
        /// <summary>
        /// When true, the next TRUE-mode tick moves fxIndex to currentChanel's position, then
        /// clears the flag.
        /// </summary>
        public static bool channelSet = false;
        /// <summary>
        /// 通道集合
        /// </summary>
        public static List<ChanelParams> channelInfosList = new List<ChanelParams>();

        public void OnTimer(string instrumentId)
        {
            try
            {
              
                // The queue is refilled only when empty. TRUE mode never removes from it, so there
                // it is filled once.
                if (channelInfosList.Count == 0)
                {
                    //主要是切换模式后。需要重新采集
                    if(GlobalManager.GetInstance().JQLX)
                    {
                        GlobalManager.GetInstance().JQLX = false;
                    }

                    //校准曲线完成后，若有分析切标气则分析切标气
                    if (GlobalManager.GetInstance().channelInfosJQLXList.Count != 0)
                    {
                        // Copied and then cleared, so the JQLX list is used for only one pass, and
                        // JQLX stays true until the next refill.
                        channelInfosList = new List<ChanelParams>(GlobalManager.GetInstance().channelInfosJQLXList);
                        GlobalManager.GetInstance().channelInfosJQLXList.Clear();
                        GlobalManager.GetInstance().JQLX = true;
                    }
                    else
                    {
                        // A copy, so removing picked channels does not alter the global list.
                        channelInfosList = new List<ChanelParams>(GlobalManager.GetInstance().channelInfosList.ToArray());
                    }
                }

                // Matching is case-sensitive, and any value other than TRUE or FALSE starts
                // nothing.
                string dtdPattern = VarConfig.GetValue("DTDPattern");
                //工作流程   
                if (dtdPattern == "TRUE")
                {
                    if (!IsAnyOperationRunning())
                    {
                        if (channelSet)
                        {
                            // Looks up currentChanel by Index; if no entry matches, fxIndex keeps
                            // its previous value.
                            for (int i = 0; i < GlobalManager.GetInstance().channelInfosList.Count; i++)
                            {
                                if (currentChanel.Index == GlobalManager.GetInstance().channelInfosList[i].Index)
                                {
                                    fxIndex = i;
                                    break;
                                }
                            }
                            channelSet = false;
                        }

                        int count = GlobalManager.GetInstance().channelInfosList.Count;
                        // fxIndex keeps growing and the modulo wraps it: with 3 channels, fxIndex
                        // 0, 1, 2, 3 picks positions 0, 1, 2, 0. An empty list makes the modulo
                        // throw, and the error is logged.
                        currentChanel = GlobalManager.GetInstance().channelInfosList[fxIndex % count];
                        if (lastIds != currentChanel.idStr)
                        {
                            SetNodeStatue();
                            lastIds = currentChanel.idStr;
                        }
                        LogUtil.Info("通道参数", string.Format("分析，通道：{0},冲洗时间：{1},分析时间：{2}", currentChanel.Index, currentChanel.BTime, currentChanel.STime));

                        // Set before StartDo, so the flag is already true when the operation
                        // begins.
                        GlobalManager.ProcessRunning = true;
                        OperationManager.GetInstance().StartDo(JYFX, "self");
                        System.Threading.Thread.Sleep(200);
                        runIndex++;
                        fxIndex++;
                    }                   
                }
                else if(dtdPattern == "FALSE")
                {
                    if (!IsAnyOperationRunning())
                    {
                        // Any queued channel may be picked.
                        int index = GetRandom(channelInfosList);
                        int count = channelInfosList.Count;
                        // index is already below count, so the modulo leaves it unchanged.
                        currentChanel = channelInfosList[index % count];
                        if(lastIds != currentChanel.idStr)
                        {
                            SetNodeStatue();
                            lastIds = currentChanel.idStr;
                        }
                        // Removing the picked channel means each queued channel runs once per
                        // refill: with three queued, the third run empties the queue and the next
                        // tick refills it.
                        channelInfosList.Remove(currentChanel);
                        LogUtil.Info("通道参数", string.Format("分析，通道：{0},冲洗时间：{1},分析时间：{2}", currentChanel.CName, currentChanel.BTime, currentChanel.STime));

                        GlobalManager.ProcessRunning = true;
                        OperationManager.GetInstance().StartDo(JYFX, "self");
                        System.Threading.Thread.Sleep(200);
                        runIndex++;
                        fxIndex++;
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("运行定时器出错：" + ex.Message);
            }
        }



        /// <summary>
        /// Sets every sort-list node to 0, and then to 1 if its FullId is one of the
        /// semicolon-split parts of idStr, skipping nodes whose name contains TVOC. For example,
        /// idStr a;b leaves only the nodes with FullId a or b at 1. This runs under a lock on the
        /// shared list, and any exception is swallowed, which can leave nodes partly updated.
        /// </summary>
        private void SetNodeStatue()
        {
            try
            {
                if (string.IsNullOrEmpty(currentChanel.idStr))
                {
                    return;
                }
                string[] idStrs = currentChanel.idStr.Split(';');
                List<string> idlist = new List<string>();
                idlist.AddRange(idStrs);

                lock (GlobalManager.GetInstance().measurenodeSortList)
                {
                    foreach (var item in GlobalManager.GetInstance().measurenodeSortList)
                    {
                        if (item.node.name.Contains("TVOC"))
                        {
                            continue;
                        }
                        item.node.SetProperty("statue", "0");
                        if (idlist.Contains(item.node.FullId))
                        {
                            item.node.SetProperty("statue", "1");
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns an index from 0 to Count-1, or 0 when the list is empty.
        /// </summary>
        public int GetRandom(List<ChanelParams> chanels)
        {
            System.Random random = new Random();
            return random.Next(chanels.Count);
        }

        private bool IsAnyOperationRunning()
        {
            foreach (var item in ids)
            {
                if (OperationManager.GetInstance().IsDoing(item, "self"))
                {
                    return true;
                }
            }
            return false;
        }

        public void StopOperation()
        {
            foreach (var item in ids)
            {
                OperationManager.GetInstance().Cancel(item, "self");
            }
        }
    }
}
