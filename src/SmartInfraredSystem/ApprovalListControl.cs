/*
 * Shows two approval grids for one status in a fixed horizontal split, with Boiler records in the
 * top panel and Electrical records in the bottom. SetParent must be called first, because LoadData
 * writes the parent form's title.
 */
using Microsoft.Extensions.DependencyInjection;
using Melvinor.Services.Interfaces;
using MelvinorDB;
using System.Text.RegularExpressions;

namespace SmartInfraredSystem
{
    public partial class ApprovalListControl : UserControl
    {
        public IReportService _reportServices;
        public IServiceProvider _serviceProvider;
        private melvinordbContext _dbContext;
        private Form1 ParentForm;

        public ApprovalListControl(IReportService reportService, melvinordbContext dbContext, IServiceProvider serviceProvider)
        {
            InitializeComponent();
            _reportServices = reportService;
            _dbContext = dbContext;
            _serviceProvider = serviceProvider;

        }

        public void SetParent(Form1 mainForm)
        {
            ParentForm = mainForm;
        }

        public void LoadData(ReportStatus status)
        {
            // A space goes before each capital letter and the leading one is trimmed, so a status
            // named AbcDef gives the title "Abc Def".
            ParentForm.Title = Regex.Replace(status.ToString(), "([A-Z])", " $1").TrimStart();

            // Each grid is a separate instance from the service provider. Its LoadData is async
            // void, so the control is added to the panel before its data arrives.
            ApprovalControl control = _serviceProvider.GetService<ApprovalControl>();
            control.LoadData(status, ReportType.Boiler);

            ApprovalControl control1 = _serviceProvider.GetService<ApprovalControl>();
            control1.LoadData(status, ReportType.Electrical);

            splitContainer1.Panel1.Controls.Add(control);
            control.Dock = DockStyle.Fill;

            splitContainer1.Panel2.Controls.Add(control1);
            control1.Dock = DockStyle.Fill;

        }


    }
}
