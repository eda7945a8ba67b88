// Plain stand-ins for the devices, which are not here: the digitizer (FPI.DataCollector) gives a noisy
// baseline with a few peaks while open; the dilution calibrator (FPI.TOFMS.Equipment.AQMS200) logs each
// command it is sent.
using System;
using System.Collections.Generic;
using Fpi.Log;

namespace FPI.DataCollector
{
    public interface IDataCollectorManager
    {
        List<double> GetChannelData(long recordSize);

        void InitManger();

        void SetManger();

        void DriverClose();
    }

    public class KeysightU5309AManager : IDataCollectorManager
    {
        private static readonly KeysightU5309AManager instance = new KeysightU5309AManager();
        private readonly Random random = new Random();
        private bool open;

        public static KeysightU5309AManager GetInstance()
        {
            return instance;
        }

        public void InitManger()
        {
            open = true;
            LogUtil.Info("KeysightU5309A", "init");
        }

        public void SetManger()
        {
            LogUtil.Info("KeysightU5309A", "set");
        }

        public void DriverClose()
        {
            open = false;
            LogUtil.Info("KeysightU5309A", "close");
        }

        /// <summary>recordSize samples: a baseline near 100 with noise and peaks at fixed samples.</summary>
        public List<double> GetChannelData(long recordSize)
        {
            if (!open)
            {
                throw new InvalidOperationException("digitizer is closed");
            }
            int[] peaks = { 10992, 12748, 13844, 14860, 15811 };
            List<double> data = new List<double>();
            lock (random)
            {
                for (long i = 0; i < recordSize; i++)
                {
                    double value = 100d + random.NextDouble() * 10d;
                    foreach (int peak in peaks)
                    {
                        double distance = (i - peak) / 4d;
                        value += peak / 2d * Math.Exp(-distance * distance);
                    }
                    data.Add(value);
                }
            }
            return data;
        }
    }
}

namespace FPI.GCDCollector
{
    public enum DTDState
    {
        Maintain
    }
}

namespace FPI.TOFMS.Equipment.AQMS200
{
    public class FPI_AQMS200_ReadMeasureDatas
    {
        public int WGasUnit;
        public float WGasAllValue;
        public float WGasValue;
        public int WNo;
        public int WTime;
        public byte WGasType;
    }

    public class FPI_AQMS200CommandSyncDealer
    {
        private static readonly FPI_AQMS200CommandSyncDealer instance = new FPI_AQMS200CommandSyncDealer();

        public static FPI_AQMS200CommandSyncDealer GetInstance()
        {
            return instance;
        }

        public void Cmd_SYNC_W_ReadMeasureDatas(string instrumentId, FPI_AQMS200_ReadMeasureDatas datas)
        {
            LogUtil.Info("AQMS200", string.Format("{0}: unit {1}, total {2}, value {3}, no {4}, time {5}, gas type {6}",
                instrumentId, datas.WGasUnit, datas.WGasAllValue, datas.WGasValue, datas.WNo, datas.WTime, datas.WGasType));
        }
    }
}
