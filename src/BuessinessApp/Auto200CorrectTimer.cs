/*
 * On each tick, sends one measure-data request with fixed values (unit 0, total 4, gas value 0,
 * number 1, time 3600, gas type 10) through the synchronous command dealer singleton, addressed by
 * a literal device name. A failed send is logged under this timer's name, and any other exception
 * is caught by the outer handler, so errors are logged and do not propagate.
 */
using Fpi.Log;
using Fpi.Timers;
using Fpi.Xml;
using System;
using FPI.TOFMS.Equipment.AQMS200;

namespace TOFMS.BuessinessApp
{
    public class Auto200CorrectTimer : BaseNode, ITimerAction
    {
		public Fpi.Timers.Timer timer;

        public void OnTimer(string instrumentId)
        {
            try
            {
                FPI_AQMS200_ReadMeasureDatas operationDatas = new FPI_AQMS200_ReadMeasureDatas();
                // No field depends on instrumentId or on stored state, so every tick repeats the
                // same request.
                operationDatas.WGasUnit = 0;
                operationDatas.WGasAllValue = 4f;
                operationDatas.WGasValue = 0f;
                operationDatas.WNo = 1;
                operationDatas.WTime = 3600;
                operationDatas.WGasType = 10;
                try
                {
                    FPI_AQMS200CommandSyncDealer.GetInstance().Cmd_SYNC_W_ReadMeasureDatas("FPI_AQMS200", operationDatas);
                }
                catch (Exception ex)
                {
                    LogUtil.Error("Auto200CorrectTimer", ex.Message);
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("AutoCorrectTimer", ex.Message);
            }
        }
    }
}
