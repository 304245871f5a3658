/*
 * Runs the main window: Reports, Findings and Summary each get one sub-item per ReportType, and
 * the other items open the new-record, approval and records screens. Every screen goes through
 * ShowControl, which disposes the screen shown before, sets the title, and hands IServiceAware
 * screens the IReportService. It then fills the content panel with the new screen. Screens,
 * contexts and the service come from the IServiceProvider given to the constructor. The report,
 * summary and approval screens get this form and their data only after ShowControl has run.
 */
using Melvinor.Services.Interfaces;
using MelvinorDB;
using Microsoft.Extensions.DependencyInjection;

namespace SmartInfraredSystem
{
    /// <summary>
    /// The main window: a menu that opens one screen at a time under the screen's title.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Resolves the screens, contexts and report service that this form hands out.
        /// </summary>
        private IServiceProvider _serviceProvider;

        /// <summary>
        /// The setter writes straight to the label docked above the content panel.
        /// </summary>
        public string Title
        {
            get { return titleLabel.Text; }
            set { titleLabel.Text = value; }
        }

        public Form1(IServiceProvider serviceProvider)
        {
            InitializeComponent();

            _serviceProvider = serviceProvider;

            // Each loop pass has its own type variable, so each sub-item's lambda opens its own
            // ReportType. The five values give five sub-items under each of the three menus,
            // labelled with the enum names.
            foreach (ReportType type in Enum.GetValues(typeof(ReportType)))
            {
                reportsMenuItem.DropDownItems.Add(type.ToString(), null, (sender, e) => ShowReports(type));
                // The title joins the word and the type, such as "Findings Boiler". The context is
                // resolved at each click, not when the menu is built.
                findingsMenuItem.DropDownItems.Add(type.ToString(), null, (sender, e) => ShowControl("Findings " + type, new FindingsControl_old(_serviceProvider.GetRequiredService<melvinordbContext>(), type)));
                summaryMenuItem.DropDownItems.Add(type.ToString(), null, (sender, e) => ShowSummary(type));
            }
        }

        /// <summary>
        /// Replaces the shown screen; the title is the menu's until the screen sets its own.
        /// </summary>
        public void ShowControl(string title, Control control)
        {
            // The list copy is needed because disposing a child removes it from
            // contentPanel.Controls, which would change the collection under the loop.
            foreach (Control shown in contentPanel.Controls.Cast<Control>().ToList())
            {
                shown.Dispose();
            }

            Title = title;
            // The service is set before the control is added, so it is in place before the callers
            // below run SetParent or LoadData.
            if (control is IServiceAware serviceAware)
            {
                serviceAware.SetService(_serviceProvider.GetRequiredService<IReportService>());
            }

            control.Dock = DockStyle.Fill;
            contentPanel.Controls.Add(control);
        }

        private void ShowReports(ReportType type)
        {
            var control = _serviceProvider.GetRequiredService<ResultsControl>();
            // ShowControl runs first, so the old screen is gone and any service is set before
            // SetParent, LoadData and InitialSetRecord are called, in that order.
            ShowControl("Report", control);
            control.SetParent(this);
            control.LoadData(type);
            control.InitialSetRecord();
        }

        private void ShowSummary(ReportType type)
        {
            var control = _serviceProvider.GetRequiredService<SummaryControl>();
            ShowControl("Summary", control);
            // The summary screen gets its type together with the form through SetParent, with no
            // separate load call.
            control.SetParent(this, type);
        }

        /// <summary>
        /// The For Approval menu calls this with Pending, which is the same value as
        /// ReportStatus.Set, and the Approved menu calls it with Approved.
        /// </summary>
        private void ShowApprovalList(ReportStatus status)
        {
            var control = _serviceProvider.GetRequiredService<ApprovalListControl>();
            ShowControl("Approval", control);
            control.SetParent(this);
            control.LoadData(status);
        }

        private void newRecordMenuItem_Click(object sender, EventArgs e)
        {
            // The customers come from the context the screen queries, so it can select a record's own.
            var dbContext = _serviceProvider.GetRequiredService<melvinordbContext>();
            // The records come from GetRecords, which uses a context of its own, while the screen
            // is built on this context and filled before it is shown.
            var control = new EntryControl1_old(dbContext);
            control.LoadData(InfraredRecord.GetRecords(), dbContext.Customers.ToList());
            ShowControl("New Record", control);
        }

        private void forApprovalMenuItem_Click(object sender, EventArgs e)
        {
            ShowApprovalList(ReportStatus.Pending);
        }

        private void approvedMenuItem_Click(object sender, EventArgs e)
        {
            ShowApprovalList(ReportStatus.Approved);
        }

        private void recordsMenuItem_Click(object sender, EventArgs e)
        {
            // ApprovedControl gets this form through its constructor and is built directly, not
            // resolved from the provider.
            ShowControl("Records", new ApprovedControl(this));
        }

        #region Component Designer generated code

        /// <summary>
        /// Docking lays out in reverse order of adding: the menu and the title, added last, take
        /// the top first, and contentPanel, added first, fills what is left. Reports, Findings and
        /// Summary have no Click handler, since the constructor adds their sub-items.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.newRecordMenuItem = new ToolStripMenuItem();
            this.reportsMenuItem = new ToolStripMenuItem();
            this.findingsMenuItem = new ToolStripMenuItem();
            this.summaryMenuItem = new ToolStripMenuItem();
            this.forApprovalMenuItem = new ToolStripMenuItem();
            this.approvedMenuItem = new ToolStripMenuItem();
            this.recordsMenuItem = new ToolStripMenuItem();
            this.titleLabel = new Label();
            this.contentPanel = new Panel();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.newRecordMenuItem,
            this.reportsMenuItem,
            this.findingsMenuItem,
            this.summaryMenuItem,
            this.forApprovalMenuItem,
            this.approvedMenuItem,
            this.recordsMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // newRecordMenuItem
            // 
            this.newRecordMenuItem.Name = "newRecordMenuItem";
            this.newRecordMenuItem.Text = "New Record";
            this.newRecordMenuItem.Click += new EventHandler(this.newRecordMenuItem_Click);
            // 
            // reportsMenuItem
            // 
            this.reportsMenuItem.Name = "reportsMenuItem";
            this.reportsMenuItem.Text = "Reports";
            // 
            // findingsMenuItem
            // 
            this.findingsMenuItem.Name = "findingsMenuItem";
            this.findingsMenuItem.Text = "Findings";
            // 
            // summaryMenuItem
            // 
            this.summaryMenuItem.Name = "summaryMenuItem";
            this.summaryMenuItem.Text = "Summary";
            // 
            // forApprovalMenuItem
            // 
            this.forApprovalMenuItem.Name = "forApprovalMenuItem";
            this.forApprovalMenuItem.Text = "For Approval";
            this.forApprovalMenuItem.Click += new EventHandler(this.forApprovalMenuItem_Click);
            // 
            // approvedMenuItem
            // 
            this.approvedMenuItem.Name = "approvedMenuItem";
            this.approvedMenuItem.Text = "Approved";
            this.approvedMenuItem.Click += new EventHandler(this.approvedMenuItem_Click);
            // 
            // recordsMenuItem
            // 
            this.recordsMenuItem.Name = "recordsMenuItem";
            this.recordsMenuItem.Text = "Records";
            this.recordsMenuItem.Click += new EventHandler(this.recordsMenuItem_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.Dock = DockStyle.Top;
            this.titleLabel.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Padding = new Padding(10, 0, 0, 0);
            this.titleLabel.Size = new Size(1100, 36);
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // contentPanel
            // 
            this.contentPanel.Dock = DockStyle.Fill;
            this.contentPanel.Name = "contentPanel";
            // 
            // Form1
            // 
            this.ClientSize = new Size(1320, 900);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Smart Infrared System";
            this.WindowState = FormWindowState.Maximized;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MenuStrip menuStrip1;
        private ToolStripMenuItem newRecordMenuItem;
        private ToolStripMenuItem reportsMenuItem;
        private ToolStripMenuItem findingsMenuItem;
        private ToolStripMenuItem summaryMenuItem;
        private ToolStripMenuItem forApprovalMenuItem;
        private ToolStripMenuItem approvedMenuItem;
        private ToolStripMenuItem recordsMenuItem;
        private Label titleLabel;
        private Panel contentPanel;
    }
}
