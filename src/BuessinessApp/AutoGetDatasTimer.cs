/*
 * Builds batches of samples for processing. Each tick appends one array from GetKsDatas to
 * GlobalManager.dataList until it holds TimeCount entries. On the following tick the list is
 * queued on datasList, DealData runs against a freshly emptied chanelInfoDic, the data is saved,
 * CollectIndex advances and CompletedGetDatas subscribers are called. The batch is then dequeued
 * and dataList restarts with that tick's sample. Errors are logged with stack trace and message.
 */
using Fpi.Data.Config;
using Fpi.Log;
using Fpi.Timers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TOFMS.BuessinessApp
{
    public class AutoGetDatasTimer:ITimerAction
    {

        public delegate void CompletedEventHandler();

        /// <summary>
        /// Static, so handlers stay attached regardless of instance; they run synchronously inside
        /// OnTimer after each save.
        /// </summary>
        public static event CompletedEventHandler CompletedGetDatas;
        

        #region ITimerAction 成员
        #region 1 Version
        public void OnTimer(string instrumentId)
        {
            try
            {
                //获取一次数据 
                float[] dt = GlobalManager.GetInstance().GetKsDatas();
                //添加到列表中 直到达到累加时间
                if (GlobalManager.GetInstance().dataList.Count < GlobalManager.GetInstance().TimeCount)
                {
                    GlobalManager.GetInstance().dataList.Add(dt);
                } else
                {
                    //不再添加到列表中
                    //数据进行处理即刷新数据
                    GlobalManager.GetInstance().datasList.Add(GlobalManager.GetInstance().dataList);
                    try
                    {
                        // Replaced with an empty dictionary before each batch, so results from the
                        // previous batch do not carry over.
                        GlobalManager.GetInstance().chanelInfoDic=new Dictionary<string, channelInfoValue>();
                        GlobalManager.GetInstance().DealData();


                        GlobalManager.GetInstance().SaveDatas();

                        // Counts processed batches; the correction timers reset it to 0 when a new
                        // step starts.
                        GlobalManager.CollectIndex++;

                        //发布完成任务
                        if (CompletedGetDatas != null)
                        {
                            CompletedGetDatas();
                        }
                    }
                    finally
                    {
                        // The batch is let go even when processing, saving or a subscriber throws.
                        if (GlobalManager.GetInstance().datasList.Count >0)
                        {
                            GlobalManager.GetInstance().datasList.RemoveAt(0);
                        }
                        GlobalManager.GetInstance().dataList.Clear(); //清空数组
                        GlobalManager.GetInstance().dataList.Add(dt); //添加最新一次数据
                    }
                }



            }
            catch (Exception ex)
            {
                // The stack trace is written first, then the message, as two separate entries.
                LogUtil.Error("TimeClick", ex.StackTrace);
                LogUtil.Error("TimeClick", ex.Message);
            }
        }
        #endregion
        #endregion
    }
}
