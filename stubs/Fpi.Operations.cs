// Plain stand-in for the maker's operation flows (Fpi.Operations.Config), which drive the instrument and
// cannot be had: starting an operation logs it, and it counts as doing for the seconds xml\OperationManager.xml
// gives it.
using System;
using System.Collections.Generic;
using System.Linq;
using Fpi.Log;
using Fpi.Xml;

namespace Fpi.Operations.Config
{
    public class Operation : BaseNode
    {
        public string id;
        public int seconds;
    }

    public class OperationManager : BaseNode
    {
        private static OperationManager instance;
        public NodeList operations = new NodeList();
        private readonly Dictionary<string, DateTime> doingUntil = new Dictionary<string, DateTime>();

        public static OperationManager GetInstance()
        {
            lock (typeof(OperationManager))
            {
                if (instance == null)
                {
                    instance = new OperationManager();
                    instance.loadXml();
                }
                return instance;
            }
        }

        public void StartDo(string operationId, string instrumentId)
        {
            Operation operation = operations.Cast<Operation>().FirstOrDefault(o => o.id == operationId);
            int seconds = operation == null ? 0 : operation.seconds;
            lock (doingUntil)
            {
                doingUntil[operationId + "/" + instrumentId] = DateTime.Now.AddSeconds(seconds);
            }
            LogUtil.Info("OperationManager", string.Format("start {0} on {1} for {2} s", operationId, instrumentId, seconds));
        }

        public bool IsDoing(string operationId, string instrumentId)
        {
            lock (doingUntil)
            {
                DateTime until;
                return doingUntil.TryGetValue(operationId + "/" + instrumentId, out until) && DateTime.Now < until;
            }
        }

        public void Cancel(string operationId, string instrumentId)
        {
            lock (doingUntil)
            {
                if (doingUntil.Remove(operationId + "/" + instrumentId))
                {
                    LogUtil.Info("OperationManager", string.Format("cancel {0} on {1}", operationId, instrumentId));
                }
            }
        }
    }
}
