/*
 * Runs an automatic correction schedule one step per due tick, taken from GlobalManager.acpDic1,
 * which is loaded on first use and holds parameter sets that each own a list of grade steps. On a
 * due tick it finds the first used set that still has a step not marked done. It enables only that
 * set's nodes, sends the step's flow, grade and time to the device, posts a progress message, arms
 * a tick countdown from the step's time and prepares a new save folder. When no unfinished step is
 * left it clears GlobalManager.autoCorrect and stops the timer.
 */
using Fpi.Data.Config;
using Fpi.Log;
using Fpi.Timers;
using Fpi.Xml;
using System;
using FPI.TOFMS.Equipment.AQMS200;

namespace TOFMS.BuessinessApp
{
    public class AutoCorrect1Timer : BaseNode, ITimerAction
    {
		/// <summary>
		/// OnTimer stops this timer once the schedule is finished, so it must be assigned before
		/// then, or the Stop call throws and is only logged.
		/// </summary>
		public Fpi.Timers.Timer timer;

        private int ticksToWait = 0;


        public void OnTimer(string instrumentId)
        {
            try
            {
                // Countdown. ticksToWait starts at 0, so the first tick runs a step at once. After a
                // step with time 5, ticksToWait is 300 and the next step runs on the 301st tick.
                ticksToWait--;
                if (ticksToWait >= 0)
                {
                    return;
                }

                // The schedule is loaded only once, so the done marks on its steps carry over
                // between ticks for as long as acpDic1 holds the same dictionary.
                if (GlobalManager.GetInstance().acpDic1 == null)
                {
                    GlobalManager.GetInstance().GetAutoCorrectParams1();
                }

                // Set when a step is started on this tick; it ends the outer loop after that first
                // step and, if still false afterwards, ends the whole schedule.
                bool isNext = false;
                foreach (var item in GlobalManager.GetInstance().acpDic1)
                {
                    // A set with isUsed false is passed over, so none of its steps is ever sent.
                    if (!item.Value.isUsed)
                    {
                        continue;
                    }
                    foreach (var gradItem in item.Value.gradsParamList)
                    {
                        // Steps run in list order, and the first step not marked done is the one
                        // sent.
                        if (!gradItem.isCorrectStatue)
                        {
                            isNext = true;
                            // Marked before sending; a failed send is logged and clears the mark,
                            // so the next tick sends it again.
                            gradItem.isCorrectStatue = true;
                            //1.设置节点关联气体是否开启
                            foreach (var itemNode in GlobalManager.GetInstance().measurenodeSortList)
                            {
                                ValueNode node = itemNode.node;
                                // Sort-list entries that have no node are skipped and keep their
                                // current state.
                                if (node == null)
                                {
                                    continue;
                                }

                                // A node is switched to 1 if its name is in this set's
                                // nodeNameList and to 0 otherwise, so only the current set's nodes
                                // remain set.
                                if (item.Value.nodeNameList.Contains(node.name))
                                {
                                    node.SetProperty("statue", "1");
                                }
                                else
                                {
                                    node.SetProperty("statue", "0");
                                }
                            }

                            FPI_AQMS200_ReadMeasureDatas operationDatas = new FPI_AQMS200_ReadMeasureDatas();
                            operationDatas.WGasUnit = 0;
                            // Values are narrowed for the request: flow and grade go from double
                            // to float, time is truncated to an int (5.9 becomes 5), and channelNo
                            // is cast to byte.
                            operationDatas.WGasAllValue =(float)gradItem.flow;
                            operationDatas.WGasValue = (float)gradItem.grad;
                            operationDatas.WNo = 1;
                            operationDatas.WTime = (int)gradItem.time;
                            operationDatas.WGasType = (byte)item.Value.channelNo;
                            // A grade at or below 0.001 replaces the set's channel with the fixed
                            // gas type 10, the same value the one-shot timer always sends.
                            if (gradItem.grad <= 0.001)
                            {
                                operationDatas.WGasType = 10;
                            }
                            try
                            {
                                FPI_AQMS200CommandSyncDealer.GetInstance().Cmd_SYNC_W_ReadMeasureDatas("FPI_AQMS200", operationDatas);
                            }
                            catch (Exception ex)
                            {
                                LogUtil.Error("AutoCorrect1Timer", ex.Message);
                                gradItem.isCorrectStatue = false;
                                // The counter is already below zero here, so returning leaves it
                                // negative and the next tick retries the same step at once.
                                return;
                            }
                            // With a set named X at grade 20, the message reads X：20ppb, using the
                            // full-width colon of the format.
                            GlobalManager.processMessage = string.Format("{0}：{1}ppb", item.Value.name, gradItem.grad);

                            // The result is truncated: time 0.5 gives 30, which skips 30 ticks so
                            // the next step runs on the 31st.
                            ticksToWait = (int)(gradItem.time*60);//乘以60

                            // The folder is built before the counters are reset and the parameters
                            // are saved into it, so each step writes to its own grade folder.
                            GlobalManager.FileName = SetDataSavePath(item.Value, gradItem);
                            GlobalManager.CollectIndex = 0;
                            GlobalManager.SaveCount = 0;
                            GlobalManager.GetInstance().SaveParmData(GlobalManager.FileName);

                            // Only one step starts per due tick, even when later steps are also
                            // unfinished.
                            break;
                        }
                    }
                    if (isNext)
                    {
                        break;
                    }
                }
                // isNext is still false when every used set has all of its steps marked done, or
                // when no set is used.
                if (!isNext)
                {
                    GlobalManager.autoCorrect = false;
                    timer.Stop();
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("AutoCorrectTimer", ex.Message);
            }
        }

        /// <summary>
        /// Creates each level in turn: SavePath, then a folder named from the start time,
        /// TestAddress, Operator and TestName, then the set name, then the grade as text in the
        /// current culture. It returns that grade folder. It also creates the grade folder with
        /// vocDi appended, but that suffix is not part of the returned path.
        /// </summary>
        private string SetDataSavePath(AutoCorrectParams acp, GradsParam gp)
        {
            string filePath = string.Format("{0}\\{1}_{2}_{3}_{4}", VarConfig.GetValue("SavePath"),
                GlobalManager.StartCollectTime.ToString("yyyy年MM月dd日HH时mm分ss秒"), VarConfig.GetValue("TestAddress"),
                VarConfig.GetValue("Operator"), VarConfig.GetValue("TestName"));

            if (!DirFileHelper.IsExistDirectory(filePath))
            {
                DirFileHelper.CreateDir(filePath);
            }
            filePath += string.Format("\\{0}",  acp.name);
            if (!DirFileHelper.IsExistDirectory(filePath))
            {
                DirFileHelper.CreateDir(filePath);
            }
            filePath += string.Format("\\{0}", gp.grad.ToString());
            if (!DirFileHelper.IsExistDirectory(filePath))
            {
                DirFileHelper.CreateDir(filePath);
            }
            // vocDi is joined with no separator added, and only its trailing backslashes are
            // trimmed.
            string path = filePath + GlobalManager.vocDi.TrimEnd('\\');
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            return filePath;
        }
    }
}
