/*
 * Data holders for the correction schedules: each AutoCorrectParams set lists the node names to
 * enable and an ordered list of GradsParam steps. The correction timers send each step's grade,
 * flow and time and flip isCorrectStatue to true once the step has been sent.
 */
using System.Collections.Generic;

namespace TOFMS.BuessinessApp
{
    public class AutoCorrectParams
    {
        public string name;

        public int channelNo;

        public int batchNo;

        public bool isUsed;

        public List<string> nodeNameList;

        public List<int> nodeCountList;

        public List<GradsParam> gradsParamList;
    }

    public class GradsParam
    {
        public double grad;
        public double flow;
        public double time;
        public bool isCorrectStatue;
    }
}
