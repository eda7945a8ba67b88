using System;
using System.Windows.Forms;

namespace TOFMS.UIApp
{
    /// <summary>
    /// Every field is a string, so numeric values such as weight and limit must be parsed by
    /// whoever reads them.
    /// </summary>
    public class Item
    {
        public String id; //序号
        public String name; //测定项目
        public String classType; //类型
        public String molecular; //分子式
        public String molwt;  //分子质量
        public String caculated; //计算公式
        /// <summary>
        /// valve and valve1 hold the two ions; their names do not mention ions.
        /// </summary>
        public String valve;              //有效离子
        public String valve1;             //有效离子1
        public String limit;  //限制项
        public String remark;  //备注
    }
}
