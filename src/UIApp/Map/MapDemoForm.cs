using System;
using System.Windows.Forms;
using TOFMS.UIApp;

namespace Map
{
    /// <summary>
    /// 地图处理: a stored run's TVOC track on the map.
    /// </summary>
    public partial class MapDemoForm : Form
    {
        private readonly cefsharpControl map;

        public MapDemoForm()
        {
            InitializeComponent();
            map = new cefsharpControl(Application.StartupPath + "\\gaoDe.html") { Dock = DockStyle.Fill };
            Controls.Add(map);
            map.BringToFront();
        }

        /// <summary>
        /// Opens a run's 浓度信息\VOC\ppb_tvoc.txt or ug_tvoc.txt and draws it.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "TVOC(ppb_tvoc.txt;ug_tvoc.txt)|ppb_tvoc.txt;ug_tvoc.txt";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                map.showFileValue(dialog.FileName);
            }
        }
    }
}
