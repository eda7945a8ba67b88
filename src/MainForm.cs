/*
 * Builds the main window from a menu and a tab control, and hosts each view form inside its own
 * tab. Tab 0 is built in the constructor from reflection over CustomTimerManager. It lists every
 * timer found there, and each list item keeps its timer in Tag. The start and stop buttons and a
 * one-second refresh act on the timer in Tag. CustomTimerManager must already be initialized
 * before the form is built, because the constructor reads its fields.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Fpi.Timers;
using TOFMS.BuessinessApp;
using TOFMS.UIApp;

namespace TOFMS
{
    /// <summary>
    /// The main window: its menu opens each view in a tab; the first tab lists the timer actions of
    /// CustomTimerManager to start and stop.
    /// </summary>
    public class MainForm : Form
    {
        private readonly MenuStrip menu = new MenuStrip();
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly ListView timerList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        /// <summary>
        /// This WinForms timer ticks on the UI thread, so RefreshTimers can change list items
        /// directly.
        /// </summary>
        private readonly System.Windows.Forms.Timer refreshTimer = new System.Windows.Forms.Timer { Interval = 1000 };

        public MainForm()
        {
            Text = "TOFMS";
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            ToolStripMenuItem viewMenu = new ToolStripMenuItem("视图");
            viewMenu.DropDownItems.Add("实时监测", null, (s, e) => OpenView("实时监测", () => new DataStatForm()));
            viewMenu.DropDownItems.Add("数据处理", null, (s, e) => OpenView("数据处理", () => new TOFMS.UIApp.BussinessControl.DataDealForm()));
            viewMenu.DropDownItems.Add("自动校准", null, (s, e) => OpenView("自动校准", () => new AutoCorrectForm()));
            viewMenu.DropDownItems.Add("检出限计算", null, (s, e) => OpenView("检出限计算", () => new AutoCorrectForm1()));
            // The timer page is always index 0 because it is added in the constructor, before any
            // view tab exists.
            viewMenu.DropDownItems.Add("定时器", null, (s, e) => tabs.SelectedIndex = 0);
            menu.Items.Add(viewMenu);

            timerList.Columns.Add("定时器", 200);
            timerList.Columns.Add("间隔(ms)", 100);
            timerList.Columns.Add("自动启动", 100);
            timerList.Columns.Add("状态", 100);
            // Reads public fields of the CustomTimerManager singleton whose declared type
            // implements ITimerAction.
            foreach (FieldInfo field in typeof(CustomTimerManager).GetFields().Where(f => typeof(ITimerAction).IsAssignableFrom(f.FieldType)))
            {
                ITimerAction action = field.GetValue(CustomTimerManager.GetInstance()) as ITimerAction;
                // Each action's runtime type is read for a public field named timer. Actions that
                // are null, or whose field holds no Fpi.Timers.Timer, get no row.
                Fpi.Timers.Timer timer = action == null ? null : action.GetType().GetField("timer").GetValue(action) as Fpi.Timers.Timer;
                if (timer != null)
                {
                    // The status column starts empty and is filled by RefreshTimers.
                    timerList.Items.Add(new ListViewItem(new[] { field.Name, timer.timespan.ToString(), timer.autoStart ? "是" : "否", "" }) { Tag = timer });
                }
            }
            Button start = new Button { Text = "启动", Dock = DockStyle.Left };
            Button stop = new Button { Text = "停止", Dock = DockStyle.Left };
            start.Click += (s, e) => SelectedTimer(t => t.Start());
            stop.Click += (s, e) => SelectedTimer(t => t.Stop());
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            // Docking runs from the last-added control back to the first, so start sits at the far
            // left with stop beside it.
            buttons.Controls.Add(stop);
            buttons.Controls.Add(start);
            TabPage timerPage = new TabPage("定时器");
            // The list is added before the buttons, so the bottom panel docks first and the list
            // fills what is left.
            timerPage.Controls.Add(timerList);
            timerPage.Controls.Add(buttons);
            tabs.TabPages.Add(timerPage);

            // Tabs are added before the menu, so the menu takes the top edge and the tabs fill the
            // rest.
            Controls.Add(tabs);
            Controls.Add(menu);
            MainMenuStrip = menu;
            refreshTimer.Tick += (s, e) => RefreshTimers();
            refreshTimer.Start();
            // This call fills the status column at once instead of waiting for the first tick.
            RefreshTimers();
            // The live view opens on Load and becomes the selected tab at start-up.
            Load += (s, e) => OpenView("实时监测", () => new DataStatForm());
        }

        /// <summary>
        /// Shows the view's tab, making the view the first time.
        /// </summary>
        private void OpenView(string title, Func<Form> create)
        {
            // The tab text is the key. A later call with the same title only selects the existing
            // tab and never calls create.
            TabPage page = tabs.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Text == title);
            if (page == null)
            {
                page = new TabPage(title);
                tabs.TabPages.Add(page);
                Form view = create();
                // A form must stop being top-level before it can be added to another control's
                // Controls.
                view.TopLevel = false;
                view.FormBorderStyle = FormBorderStyle.None;
                view.Bounds = page.ClientRectangle;
                view.Dock = DockStyle.Fill;
                page.Controls.Add(view);
                tabs.SelectedTab = page;
                view.Show();
            }
            tabs.SelectedTab = page;
        }

        private void SelectedTimer(Action<Fpi.Timers.Timer> act)
        {
            // MultiSelect is off, so at most one item is selected. With none selected the click
            // does nothing.
            if (timerList.SelectedItems.Count > 0)
            {
                act((Fpi.Timers.Timer)timerList.SelectedItems[0].Tag);
                // Refreshes at once so the status changes without waiting up to a second.
                RefreshTimers();
            }
        }

        private void RefreshTimers()
        {
            foreach (ListViewItem item in timerList.Items)
            {
                // SubItems[3] is the 状态 column. Its text comes from the timer's Alive flag.
                item.SubItems[3].Text = ((Fpi.Timers.Timer)item.Tag).Alive ? "运行中" : "已停止";
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // The refresh timer stops before the exit notice is raised, so no tick touches the
            // list during shutdown.
            refreshTimer.Stop();
            Fpi.UI.PC.Config.UIManager.GetInstance().RaiseBeforeExit();
        }
    }
}
