/*
 * Shows the name and value of a data node looked up by ID on each access. InitControl fills the
 * name, and RefershValue shows the value with two decimals.
 */
using System.Windows.Forms;
using Fpi.Data.Config;

namespace TOFMS.UIApp.BussinessControl
{
    /// <summary>
    /// The name and value of the node its ID names.
    /// </summary>
    public partial class ValueControl2 : UserControl, INodeControl
    {
        public ValueControl2()
        {
            InitializeComponent();
        }

        public string ID { get; set; }

        private ValueNode Node
        {
            // With no node for ID, both methods leave the labels unchanged.
            get { return DataManager.GetInstance().FindVarNode(ID) as ValueNode; }
        }

        public void InitControl()
        {
            if (Node != null)
            {
                lblName.Text = Node.name;
            }
        }

        public void RefershValue()
        {
            if (Node != null)
            {
                lblValue.Text = Node.GetValue().ToString("F2");
            }
        }
    }
}
