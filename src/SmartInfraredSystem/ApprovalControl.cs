/*
 * Shows a grid of record statuses for one status and report type, and lets the user view remarks,
 * flip a record between pending and approved, or export a PDF when approved. LoadData stores the
 * status and type, then Initialize fetches the list through the report service and binds it, or
 * binds a single placeholder row and sets a flag that the Paint handler reads to draw a "No
 * records to display" banner. CellFormatting resolves dotted column paths by reflection, and the
 * click handler sends button clicks to the remarks dialog, Approve or the PDF export. Approve
 * writes through the database context and then calls Initialize again.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Melvinor.Services.Interfaces;
using SmartInfraredSystem.Authentication;
using MelvinorDB;

namespace SmartInfraredSystem
{
    public partial class ApprovalControl : UserControl, IServiceAware
    {
        private melvinordbContext _dbContext;
        /// <summary>
        /// Holds the last list loaded by Initialize, and the search box filters this list rather
        /// than querying again.
        /// </summary>
        private List<InfraredRecordStatus> _recordStatuses = new List<InfraredRecordStatus>();
        private List<Customer> _customers;
        private Form1 ParentForm;
        private IReportService _reportServices;
        public IServiceProvider _serviceProvider;
        private ReportType _type;
        private ReportStatus _status;
        /// <summary>
        /// Set by Initialize when the service returns no rows and read by recordsDGV_Paint to cover
        /// the placeholder row.
        /// </summary>
        private bool showMergedNoData;
        public ApprovalControl(IReportService reportService, melvinordbContext dbContext, IServiceProvider serviceProvider
            )
        {

            _reportServices = reportService;
            _dbContext = dbContext;
            _serviceProvider = serviceProvider;

            InitializeComponent();


        }
        public void SetParent(Form1 mainForm)
        {
            ParentForm = mainForm;
            ParentForm.Title = "For Approval";
        }
 

        /// <summary>
        /// This is async void, so callers cannot await it. Any exception from Initialize is shown
        /// in a message box here instead of reaching the caller. Status and type must be stored
        /// before Initialize runs, because the query reads them.
        /// </summary>
        public async void LoadData(ReportStatus reportStatus, ReportType type)
        {
            _type = type;
            _status = reportStatus;

            typeLabel.Text = _type.ToString();
            try
            {
                await Initialize();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Loading failed, Error:" + ex.Message);
            }
        }

        public async Task Initialize()
        {
            _recordStatuses = await _reportServices.GetRecordStatusandType(_status, _type);

            recordsDGV.AutoGenerateColumns = false;
            if (_recordStatuses.Count == 0)
            {
                // With AutoGenerateColumns off, this anonymous row only gives the grid one row to
                // paint over. It has no Record property, so the dotted column paths resolve to
                // null and its cells stay blank.
                var emptyRows = new[] { new { Id = 0, Refno = "", Customer = "", Remarks = "" } };
                recordsDGV.DataSource = emptyRows;
                showMergedNoData = true;
            }
            else
            {
                recordsDGV.DataSource = _recordStatuses;
                showMergedNoData = false;
            }

            // The dotted paths are not resolved by the grid's own binding;
            // recordsDGV_CellFormatting walks them by reflection.
            CustomerCol.DataPropertyName = "Record.Customer.Name";
            RefNoCol.DataPropertyName = "Record.Refno";

            if(_status == ReportStatus.Approved)
            {
                // Initialize runs again after every approval, so the name check keeps the download
                // column from being added twice. It becomes the fifth column, after the four
                // designer columns, hence index 4.
                if (!recordsDGV.Columns.Contains("DownloadPDFColumn"))
                {
                    DataGridViewButtonColumn downloadButtonColumn = new DataGridViewButtonColumn();
                    downloadButtonColumn.Name = "DownloadPDFColumn"; 
                    downloadButtonColumn.HeaderText = "Download PDF";
                    downloadButtonColumn.Text = "Download";
                    downloadButtonColumn.UseColumnTextForButtonValue = true;
                    recordsDGV.Columns.Add(downloadButtonColumn);
                    recordsDGV.Columns[4].Width = 100;
                }
            }
        }

        public void SetService(IReportService reportService)
        {
            _reportServices = reportService;
        }

        private void recordsDGV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            DataGridViewColumn column = recordsDGV.Columns[e.ColumnIndex];

            // Each segment is read in turn from the row's bound object. For "Record.Customer.Name"
            // the path goes InfraredRecordStatus, then Record, then Customer, then Name. A null or
            // missing property at any step leaves the cell value null.
            if (column.DataPropertyName.Contains("."))
            {
                object cellValue = recordsDGV.Rows[e.RowIndex].DataBoundItem;

                string[] properties = column.DataPropertyName.Split('.');

                foreach (string property in properties)
                {
                    if (cellValue != null)
                    {
                        var prop = cellValue.GetType().GetProperty(property);
                        cellValue = prop?.GetValue(cellValue);
                    }
                }

                e.Value = cellValue;
            }

            // The button text follows the list's status, not the row's, because every row in this
            // control shares one status. The column is hidden for users who hold neither the Admin
            // nor the President position.
            if (column.Name == "ActionCol")
            {
                if (_status == ReportStatus.Pending)
                {
                    e.Value = "Approve";

                }
                else
                {
                    e.Value = "Revoke Approval";

                }

                if (!UserSession.HasAnyPosition(new string[] { "Admin", "President" }))
                {
                    recordsDGV.Columns["ActionCol"].Visible = false;
                }
            }
        }

        private void searchTextBox_TextChanged(object sender, EventArgs e)
        {
            // Only the customer name is lowered; the reference number is compared as its plain
            // string form. Rows without a customer match on the reference number alone.
            string searchText = searchTextBox.Text.ToLower();
            var filteredRecords = _recordStatuses
                .Where(
                x => x.Record.Refno.ToString().Contains(searchText) ||
                x.Record.Customer?.Name.ToLower().Contains(searchText) == true
                ).ToList();
            recordsDGV.DataSource = filteredRecords;
        }

        private void recordsDGV_Click(object sender, EventArgs e)
        {

        }

        private async void recordsDGV_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            // Header clicks come with row index -1. Placeholder rows are not InfraredRecordStatus,
            // so the cast gives null and their buttons do nothing.
            if (e.RowIndex >= 0)
            {

                InfraredRecordStatus record = recordsDGV.Rows[e.RowIndex].DataBoundItem as InfraredRecordStatus;
                if (record != null)
                {
                    switch (recordsDGV.Columns[e.ColumnIndex].Name)
                    {

                        case "RemarksCol":
                            RemarksForm remarksForm = _serviceProvider.GetRequiredService<RemarksForm>();
                            remarksForm.LoadData(record);
                            remarksForm.ShowDialog(); // Show the form
                            break;
                        case "ActionCol":
                            await Approve(record); // Perform the approval process
                            break;
                        case "DownloadPDFColumn":

                            try
                            {
                                SmartPDF pdf = new SmartPDF(_type);
                                await pdf.InitiateRecord(record.Record);

                                pdf.CreatePDF();
                                MessageBox.Show("Download Complete!");
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("Download failed, Error:" + ex.Message);
                            }
                            break;
                    }
                }
            }
        }

        private async Task<bool> Approve(InfraredRecordStatus status)
        {

            try
            {
                // The entity is loaded again by Id through this control's own context, so the
                // change is tracked and saved there and not on the bound object.
                var estatus = await _dbContext.InfraredRecordStatus.Where(x => x.Id == status.Id).FirstOrDefaultAsync();
                if (estatus != null)
                {
                    // The same button toggles the record. In a pending list it sets Approved, and
                    // in an approved list it sets Pending, which is what "Revoke Approval" does.
                    estatus.Status = ReportStatus.Approved;
                    if(_status == ReportStatus.Approved)
                    {
                        estatus.Status = ReportStatus.Pending;
                    }
                    await _dbContext.SaveChangesAsync();
                }


                // Reloads with the same status and type so the grid shows the stored change. On
                // any failure the user sees a message and the method returns false.
                await Initialize();

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Approval failed, Error:" + ex.Message);
                return false;
            }
        }

        private void recordsDGV_Paint(object sender, PaintEventArgs e)
        {
            if (showMergedNoData && recordsDGV.Rows.Count > 0)
            {
                // The banner covers only the first row's display rectangle. It is a white fill
                // with centred grey italic text and a border in the grid colour.
                Rectangle rowRect = recordsDGV.GetRowDisplayRectangle(0, false);
                e.Graphics.FillRectangle(new SolidBrush(Color.White), rowRect);

                string message = "No records to display";
                using Font font = new Font(recordsDGV.Font, FontStyle.Italic);
                using Brush brush = new SolidBrush(Color.Gray);
                using StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;

                e.Graphics.DrawString(message, font, brush, rowRect, format);
                e.Graphics.DrawRectangle(new Pen(recordsDGV.GridColor), rowRect);
            }
        }
    }
}
