/*
 * A WinForms user control that lists inspection records on the left and, for the clicked record,
 * shows two grids of summaries filtered by the report type given to SetParent. The upper grid is
 * read-only and holds rows with FromReport true; the lower grid holds rows with FromReport false
 * and is edited in place. SetParent must run first, because it stores _type and then calls
 * Initialize, which loads the record list and the anomaly choices. A record click fills both
 * grids, and edits are saved per cell, per anomaly choice, per Delete click or by the Save button.
 */
using Microsoft.EntityFrameworkCore;
using Melvinor.Services;
using Melvinor.Services.Interfaces;
using MelvinorDB;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SmartInfraredSystem
{
    public class SummaryControl : UserControl
    {
        /// <summary>
        /// Set by recordsDGV_CellClick; CellEndEdit copies its Id onto each saved summary, so
        /// editing before any record is chosen has no record to attach to.
        /// </summary>
        private InfraredRecord _record;
        /// <summary>
        /// Shared context injected through the constructor; the grid queries, the anomaly save and
        /// the Save button all go through it, while cell edits and deletes open their own
        /// short-lived contexts.
        /// </summary>
        private melvinordbContext _dbContext;
        /// <summary>
        /// Filters both summary queries and is stamped onto every summary saved from the editable
        /// grid.
        /// </summary>
        private ReportType _type;
        /// <summary>
        /// Replaced with a new list on each record load; a row index in summaryDGV is used directly
        /// as an index into this list.
        /// </summary>
        private BindingList<InfraredSummary> _summaries = new BindingList<InfraredSummary>();
        private BindingList<InfraredSummary> _summariesFromReport = new BindingList<InfraredSummary>();
        public IReportService _reportServices;
        private Form1 ParentForm;
        public IServiceProvider _serviceProvider;

        public SummaryControl(IReportService reportService, melvinordbContext dbContext, IServiceProvider serviceProvider)
        {
            InitializeComponent();
            MonoDataGridView.Mend(summaryDGV);
            MonoDataGridView.Mend(dataGridView1);

            _reportServices = reportService;
            _dbContext = dbContext;
            _serviceProvider = serviceProvider;
        }

        public void SetParent(Form1 mainForm, ReportType type)
        {
            _type = type;
            this.ParentForm = mainForm;
            // For ReportType.Abnormal the host form's title becomes "Summary Abnormal".
            ParentForm.Title = "Summary " + type.ToString();
            Initialize();
        }

        public void Initialize()
        {
            List<InfraredRecord> records = InfraredRecord.GetRecords();
            List<InfraredAnomaly> anomalies = _dbContext.InfraredAnomalies.ToList();

            // Adds a blank first choice with Id 0 so both combo columns can show a summary whose
            // AnomalyId matches no stored anomaly; the same list backs both columns.
            anomalies.Insert(0, new InfraredAnomaly
            {
                Id = 0,
                Label = ""
            });

            AnomalyCol.DataSource = anomalies;
            AnomalyCol.ValueMember = "Id";
            AnomalyCol.DisplayMember = "Label";
            AnomalyCol.DataPropertyName = "AnomalyId";

            AnomalyCol2.DataSource = anomalies;
            AnomalyCol2.ValueMember = "Id";
            AnomalyCol2.DisplayMember = "Label";
            AnomalyCol2.DataPropertyName = "AnomalyId";

            // Turning off auto-generation keeps the grid to the two designer columns instead of
            // one column per record property.
            this.recordsDGV.AutoGenerateColumns = false;
            this.recordsDGV.DataSource = records;
            this.RefNoCol.DataPropertyName = "RefNo";
            this.DateCol.DataPropertyName = "RefDate";
            this.recordsDGV.ClearSelection();

            // Reset on every call so a later call with a non-Abnormal type hides the column again;
            // ActionsCol2 starts hidden in the designer.
            this.ActionsCol.Visible = false;

            // The corrective-actions columns are shown only for Abnormal summaries.
            if (_type == ReportType.Abnormal)
            {
                this.ActionsCol.Visible = true;
                this.ActionsCol2.Visible = true;
            }
        }

        private void SetSummaries(InfraredRecord record)
        {
            // The grid is unbound before the list is cleared so it does not redraw against a list
            // that is being emptied.
            summaryDGV.DataSource = null;
            _summaries.Clear();

            List<InfraredSummary> summaries = _dbContext.InfraredSummaries
                .Where(x => x.RecordId == record.Id && x.Type == _type && x.FromReport == false)
                .ToList();

            // The rows come from the shared context, so with EF Core's default tracking, changes
            // made to them through the grid are written by a later _dbContext.SaveChanges.
            _summaries = new BindingList<InfraredSummary>(summaries);

            this.summaryDGV.AutoGenerateColumns = false;
            this.summaryDGV.DataSource = _summaries;
            this.ReportNoCol.DataPropertyName = "ReportNo";
            this.LocationCol.DataPropertyName = "Location";
            this.EquipmentCol.DataPropertyName = "EquipmentId";
            this.ComponentCol.DataPropertyName = "Component";
            this.ConditionCol.DataPropertyName = "Condition";
            this.RecommendationCol.DataPropertyName = "Recommendation";
            this.ActionsCol.DataPropertyName = "CorrectiveActionsTaken";
        }

        private void SetSummariesFromReport(InfraredRecord record)
        {
            // Same steps as SetSummaries, but it takes only rows with FromReport true and makes
            // the grid read-only at the end.
            dataGridView1.DataSource = null;
            _summariesFromReport.Clear();

            List<InfraredSummary> summaries = _dbContext.InfraredSummaries
                .Where(x => x.RecordId == record.Id && x.Type == _type && x.FromReport == true)
                .ToList();

            _summariesFromReport = new BindingList<InfraredSummary>(summaries);

            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.DataSource = _summariesFromReport;
            this.ReportCol2.DataPropertyName = "ReportNo";
            this.LocationCol2.DataPropertyName = "Location";
            this.EquipCol2.DataPropertyName = "EquipmentId";
            this.CompCol2.DataPropertyName = "Component";
            this.ConditionCol2.DataPropertyName = "Condition";
            this.RecoCol2.DataPropertyName = "Recommendation";
            this.ActionsCol2.DataPropertyName = "CorrectiveActionsTaken";
            dataGridView1.ReadOnly = true;
        }

        private async void recordsDGV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click reports RowIndex -1, which is ignored.
            if (e.RowIndex >= 0)
            {
                DataGridViewRow? row = this.recordsDGV.Rows[e.RowIndex];
                if (row is null)
                    return;

                // Cell 0 is the Ref No column; its text is parsed as an int and used to load the
                // full record, and if nothing comes back, both grids keep showing the previous
                // record.
                _record = await InfraredRecord.GetRecordDetails(int.Parse(row.Cells[0].Value?.ToString()));

                if (_record != null)
                {
                    SetSummaries(_record);
                    SetSummariesFromReport(_record);
                }
            }
        }

        private void summaryDGV_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Check if the left row is the last row in the DataGridView
            if (e.RowIndex == summaryDGV.Rows.Count - 1)
            {
                var leftRow = summaryDGV.Rows[e.RowIndex];
                IsRowEmpty(leftRow);
            }
        }

        /// <summary>
        /// Returns true when every cell is null or converts to an empty string; one non-empty cell
        /// returns false.
        /// </summary>
        private bool IsRowEmpty(DataGridViewRow row)
        {
            foreach (DataGridViewCell cell in row.Cells)
            {
                if (cell.Value != null && !string.IsNullOrEmpty(cell.Value.ToString()))
                {
                    return false;
                }
            }
            return true;
        }

        private void summaryDGV_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        private void summaryDGV_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Button cells hold no data, so ending an edit on them saves nothing.
            if (summaryDGV.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
                return;

            // Index bounds against _summaries, which leaves out the placeholder row at the bottom.
            if (e.RowIndex >= 0 && e.RowIndex < _summaries.Count)
            {
                if (AreAllColumnsEmpty(summaryDGV.CurrentRow))
                    return;

                InfraredSummary summary = _summaries[e.RowIndex];
                try
                {
                    using (var dbContext = new melvinordbContext(Program.ConnectionString))
                    {
                        // Stamping RecordId and Type before saving links a row typed into the grid
                        // to the selected record and the current report type.
                        summary.RecordId = _record.Id;
                        summary.Type = _type;
                        // EF Core's Update attaches the entity to the fresh context and marks it
                        // Modified, or Added when its key is unset and store-generated.
                        dbContext.InfraredSummaries.Update(summary);
                        dbContext.SaveChanges();
                    }
                }
                catch (Exception ex) 
                {
                    MessageBox.Show("Error updating record: " + ex.Message);
                }
            }
        }

        private void summaryDGV_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (summaryDGV.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    // Only the button whose value reads "Delete" starts a deletion, and only after
                    // the user answers Yes.
                    if (summaryDGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value?.ToString() == "Delete")
                    {
                        if (MessageBox.Show("Are you sure you want to delete this record?", "Summary", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            InfraredSummary summaryToDelete = _summaries[e.RowIndex];
                            try
                            {
                                using (var dbContext = new melvinordbContext(Program.ConnectionString))
                                {
                                    // Remove attaches the summary to this new context and marks it
                                    // Deleted; if SaveChanges throws, the list and grid stay as
                                    // they were.
                                    dbContext.InfraredSummaries.Remove(summaryToDelete);
                                    dbContext.SaveChanges();

                                    MessageBox.Show("Record deleted successfully.");

                                    _summaries.Remove(summaryToDelete);

                                    // Unbinding and rebinding makes the grid redraw from the
                                    // shortened list.
                                    summaryDGV.DataSource = null;
                                    summaryDGV.DataSource = _summaries;
                                }
                            }
                            catch(Exception ex) 
                            { 
                                MessageBox.Show("Error deleting record: " + ex.Message);
                            }
                        }
                    }
                }
            }
        }

        private void summaryDGV_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Works like IsRowEmpty but also treats a missing current row as empty, so CellEndEdit
        /// returns early when no row is current.
        /// </summary>
        bool AreAllColumnsEmpty(DataGridViewRow row)
        {
            if (row is null)
                return true;

            foreach (DataGridViewCell cell in row.Cells)
            {
                if (cell.Value != null && !string.IsNullOrEmpty(cell.Value.ToString()))
                {
                    return false; 
                }
            }
            return true;
        }

        private void summaryDGV_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // Get the value from the ComboBox cell
                if (summaryDGV.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
                {
                    int selectedValue = (int)summaryDGV.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                    // Update the corresponding AnomalyId in the model
                    var infraredSummary = _summaries[e.RowIndex];
                    infraredSummary.AnomalyId = selectedValue;
                    infraredSummary.Type = _type;

                    // Save the updated data to the database
                    try
                    {
                        // Saves through the shared context, so any other pending change tracked
                        // there is written at the same time.
                        _dbContext.SaveChanges();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error updating AnomalyId: " + ex.Message);
                    }
                }
            }
        }

        private void summaryDGV_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (summaryDGV.IsCurrentCellDirty)
            {
                // Committing at once makes a combo choice raise CellValueChanged right away
                // instead of waiting until the user leaves the cell.
                summaryDGV.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void searchText_TextChanged(object sender, EventArgs e)
        {
            // Lower-casing the input only makes the customer-name match case-insensitive; Refno is
            // matched as text, so typing "12" matches reference 1203, and an empty box matches
            // every record.
            string search = this.searchText.Text.ToLower();
            List<InfraredRecord> records = _dbContext.InfraredRecords
                .Where(x =>
                x.Refno.ToString().Contains(search) ||
                x.Customer.Name.ToLower().Contains(search)
                )
                .ToList();
            // The query runs on every keystroke and replaces the list loaded by Initialize.
            this.recordsDGV.DataSource = records;
            this.recordsDGV.ClearSelection();

        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes every change the shared context tracks, which covers grid edits to
                // summaries it loaded.
                _dbContext.SaveChanges();
                MessageBox.Show("Changes saved successfully.");
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error: {ex.Message}");
            }
        }

        /// <summary>
        /// Builds a left panel with the search box and record grid, and a right panel with the
        /// read-only grid above the editable grid and its Save button. Handlers run only if an
        /// event is wired here: CellClick, TextChanged, CellContentClick, CellEndEdit,
        /// CellValueChanged, CurrentCellDirtyStateChanged and the button's Click.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            panel1 = new Panel();
            panel9 = new Panel();
            recordsDGV = new DataGridView();
            RefNoCol = new DataGridViewTextBoxColumn();
            DateCol = new DataGridViewTextBoxColumn();
            panel17 = new Panel();
            panel16 = new Panel();
            panel8 = new Panel();
            label5 = new Label();
            searchText = new TextBox();
            panel2 = new Panel();
            panel4 = new Panel();
            panel6 = new Panel();
            panel10 = new Panel();
            summaryDGV = new DataGridView();
            ReportNoCol = new DataGridViewTextBoxColumn();
            LocationCol = new DataGridViewTextBoxColumn();
            EquipmentCol = new DataGridViewTextBoxColumn();
            ComponentCol = new DataGridViewTextBoxColumn();
            ConditionCol = new DataGridViewTextBoxColumn();
            ActionsCol = new DataGridViewTextBoxColumn();
            RecommendationCol = new DataGridViewTextBoxColumn();
            AnomalyCol = new DataGridViewComboBoxColumn();
            DeleteCol = new DataGridViewButtonColumn();
            panel11 = new Panel();
            button1 = new Button();
            panel7 = new Panel();
            panel5 = new Panel();
            dataGridView1 = new DataGridView();
            panel3 = new Panel();
            infraredAnomallyBindingSource1 = new BindingSource(components);
            infraredAnomallyBindingSource = new BindingSource(components);
            ReportCol2 = new DataGridViewTextBoxColumn();
            LocationCol2 = new DataGridViewTextBoxColumn();
            EquipCol2 = new DataGridViewTextBoxColumn();
            CompCol2 = new DataGridViewTextBoxColumn();
            ConditionCol2 = new DataGridViewTextBoxColumn();
            ActionsCol2 = new DataGridViewTextBoxColumn();
            RecoCol2 = new DataGridViewTextBoxColumn();
            AnomalyCol2 = new DataGridViewComboBoxColumn();
            DeleteCol2 = new DataGridViewTextBoxColumn();
            panel1.SuspendLayout();
            panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)recordsDGV).BeginInit();
            panel8.SuspendLayout();
            panel2.SuspendLayout();
            panel4.SuspendLayout();
            panel6.SuspendLayout();
            panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)summaryDGV).BeginInit();
            panel11.SuspendLayout();
            panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)infraredAnomallyBindingSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)infraredAnomallyBindingSource).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(panel9);
            panel1.Controls.Add(panel8);
            panel1.Dock = DockStyle.Left;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(226, 737);
            panel1.TabIndex = 1;
            // 
            // panel9
            // 
            panel9.Controls.Add(recordsDGV);
            panel9.Controls.Add(panel17);
            panel9.Controls.Add(panel16);
            panel9.Dock = DockStyle.Fill;
            panel9.Location = new System.Drawing.Point(0, 71);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(226, 666);
            panel9.TabIndex = 4;
            // 
            // recordsDGV
            // 
            recordsDGV.AllowUserToAddRows = false;
            recordsDGV.AllowUserToDeleteRows = false;
            recordsDGV.AllowUserToResizeColumns = false;
            recordsDGV.AllowUserToResizeRows = false;
            recordsDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            recordsDGV.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            recordsDGV.BorderStyle = BorderStyle.None;
            recordsDGV.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            recordsDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            recordsDGV.Columns.AddRange(new DataGridViewColumn[] { RefNoCol, DateCol });
            recordsDGV.Dock = DockStyle.Fill;
            recordsDGV.Location = new System.Drawing.Point(10, 0);
            recordsDGV.MultiSelect = false;
            recordsDGV.Name = "recordsDGV";
            recordsDGV.ReadOnly = true;
            recordsDGV.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            recordsDGV.RowHeadersVisible = false;
            recordsDGV.RowTemplate.Height = 25;
            recordsDGV.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            recordsDGV.Size = new System.Drawing.Size(206, 666);
            recordsDGV.TabIndex = 2;
            recordsDGV.CellClick += recordsDGV_CellClick;
            // 
            // RefNoCol
            // 
            RefNoCol.DataPropertyName = "RefNo";
            RefNoCol.HeaderText = "Ref No.";
            RefNoCol.Name = "RefNoCol";
            RefNoCol.ReadOnly = true;
            // 
            // DateCol
            // 
            dataGridViewCellStyle11.Format = "d";
            dataGridViewCellStyle11.NullValue = null;
            DateCol.DefaultCellStyle = dataGridViewCellStyle11;
            DateCol.DataPropertyName = "RefDate";
            DateCol.HeaderText = "Date";
            DateCol.Name = "DateCol";
            DateCol.ReadOnly = true;
            // 
            // panel17
            // 
            panel17.Dock = DockStyle.Right;
            panel17.Location = new System.Drawing.Point(216, 0);
            panel17.Name = "panel17";
            panel17.Size = new System.Drawing.Size(10, 666);
            panel17.TabIndex = 1;
            // 
            // panel16
            // 
            panel16.Dock = DockStyle.Left;
            panel16.Location = new System.Drawing.Point(0, 0);
            panel16.Name = "panel16";
            panel16.Size = new System.Drawing.Size(10, 666);
            panel16.TabIndex = 0;
            // 
            // panel8
            // 
            panel8.Controls.Add(label5);
            panel8.Controls.Add(searchText);
            panel8.Dock = DockStyle.Top;
            panel8.Location = new System.Drawing.Point(0, 0);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(226, 71);
            panel8.TabIndex = 3;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(10, 16);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(45, 15);
            label5.TabIndex = 3;
            label5.Text = "Search:";
            // 
            // searchText
            // 
            searchText.Location = new System.Drawing.Point(10, 34);
            searchText.Name = "searchText";
            searchText.Size = new System.Drawing.Size(210, 23);
            searchText.TabIndex = 2;
            searchText.TextChanged += searchText_TextChanged;
            // 
            // panel2
            // 
            panel2.Controls.Add(panel4);
            panel2.Controls.Add(panel3);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(226, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(1336, 737);
            panel2.TabIndex = 2;
            // 
            // panel4
            // 
            panel4.Controls.Add(panel6);
            panel4.Controls.Add(panel5);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new System.Drawing.Point(0, 71);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(1336, 666);
            panel4.TabIndex = 1;
            // 
            // panel6
            // 
            panel6.Controls.Add(panel10);
            panel6.Controls.Add(panel7);
            panel6.Dock = DockStyle.Fill;
            panel6.Location = new System.Drawing.Point(0, 228);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(1336, 438);
            panel6.TabIndex = 1;
            // 
            // panel10
            // 
            panel10.Controls.Add(summaryDGV);
            panel10.Controls.Add(panel11);
            panel10.Dock = DockStyle.Fill;
            panel10.Location = new System.Drawing.Point(0, 24);
            panel10.Name = "panel10";
            panel10.Size = new System.Drawing.Size(1336, 414);
            panel10.TabIndex = 1;
            // 
            // summaryDGV
            // 
            summaryDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            summaryDGV.BackgroundColor = System.Drawing.SystemColors.Control;
            summaryDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            summaryDGV.Columns.AddRange(new DataGridViewColumn[] { ReportNoCol, LocationCol, EquipmentCol, ComponentCol, ConditionCol, ActionsCol, RecommendationCol, AnomalyCol, DeleteCol });
            summaryDGV.Dock = DockStyle.Fill;
            summaryDGV.EditMode = DataGridViewEditMode.EditOnEnter;
            summaryDGV.Location = new System.Drawing.Point(0, 0);
            summaryDGV.MultiSelect = false;
            summaryDGV.Name = "summaryDGV";
            summaryDGV.RowHeadersVisible = false;
            summaryDGV.RowTemplate.Height = 25;
            summaryDGV.Size = new System.Drawing.Size(1336, 369);
            summaryDGV.TabIndex = 5;
            summaryDGV.VirtualMode = true;
            summaryDGV.CellContentClick += summaryDGV_CellContentClick;
            summaryDGV.CellEndEdit += summaryDGV_CellEndEdit;
            summaryDGV.CellValueChanged += summaryDGV_CellValueChanged;
            summaryDGV.CurrentCellDirtyStateChanged += summaryDGV_CurrentCellDirtyStateChanged;
            // 
            // ReportNoCol
            // 
            ReportNoCol.DataPropertyName = "ReportNo";
            ReportNoCol.HeaderText = "Report No.";
            ReportNoCol.Name = "ReportNoCol";
            // 
            // LocationCol
            // 
            LocationCol.DataPropertyName = "Location";
            LocationCol.HeaderText = "Location";
            LocationCol.Name = "LocationCol";
            // 
            // EquipmentCol
            // 
            EquipmentCol.DataPropertyName = "EquipmentId";
            EquipmentCol.HeaderText = "Equipment ID";
            EquipmentCol.Name = "EquipmentCol";
            // 
            // ComponentCol
            // 
            ComponentCol.DataPropertyName = "Component";
            ComponentCol.HeaderText = "Component";
            ComponentCol.Name = "ComponentCol";
            // 
            // ConditionCol
            // 
            ConditionCol.DataPropertyName = "Condition";
            ConditionCol.HeaderText = "Condition";
            ConditionCol.Name = "ConditionCol";
            // 
            // ActionsCol
            // 
            ActionsCol.DataPropertyName = "CorrectiveActionsTaken";
            ActionsCol.HeaderText = "Corrective Action Taken";
            ActionsCol.Name = "ActionsCol";
            ActionsCol.Visible = false;
            // 
            // RecommendationCol
            // 
            RecommendationCol.DataPropertyName = "Recommendation";
            RecommendationCol.HeaderText = "Recommendation";
            RecommendationCol.Name = "RecommendationCol";
            // 
            // AnomalyCol
            // 
            AnomalyCol.HeaderText = "Anomaly (Level)";
            AnomalyCol.Name = "AnomalyCol";
            AnomalyCol.Resizable = DataGridViewTriState.True;
            AnomalyCol.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // DeleteCol
            // 
            DeleteCol.HeaderText = "Action";
            DeleteCol.Name = "DeleteCol";
            DeleteCol.Text = "Delete";
            DeleteCol.ToolTipText = "Delete";
            DeleteCol.UseColumnTextForButtonValue = true;
            // 
            // panel11
            // 
            panel11.Controls.Add(button1);
            panel11.Dock = DockStyle.Bottom;
            panel11.Location = new System.Drawing.Point(0, 369);
            panel11.Name = "panel11";
            panel11.Size = new System.Drawing.Size(1336, 45);
            panel11.TabIndex = 4;
            // 
            // button1
            // 
            button1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            button1.Location = new System.Drawing.Point(1260, 6);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(73, 28);
            button1.TabIndex = 0;
            button1.Text = "Save";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // panel7
            // 
            panel7.Dock = DockStyle.Top;
            panel7.Location = new System.Drawing.Point(0, 0);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(1336, 24);
            panel7.TabIndex = 0;
            // 
            // panel5
            // 
            panel5.Controls.Add(dataGridView1);
            panel5.Dock = DockStyle.Top;
            panel5.Location = new System.Drawing.Point(0, 0);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(1336, 228);
            panel5.TabIndex = 0;
            // 
            // dataGridView1
            // 
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { ReportCol2, LocationCol2, EquipCol2, CompCol2, ConditionCol2, ActionsCol2, RecoCol2, AnomalyCol2, DeleteCol2 });
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            dataGridView1.Location = new System.Drawing.Point(0, 0);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.RowTemplate.Height = 25;
            dataGridView1.Size = new System.Drawing.Size(1336, 228);
            dataGridView1.TabIndex = 2;
            dataGridView1.VirtualMode = true;
            // 
            // panel3
            // 
            panel3.Dock = DockStyle.Top;
            panel3.Location = new System.Drawing.Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(1336, 71);
            panel3.TabIndex = 0;
            // 
            // infraredAnomallyBindingSource1
            // 
            infraredAnomallyBindingSource1.DataSource = typeof(InfraredAnomaly);
            // 
            // infraredAnomallyBindingSource
            // 
            infraredAnomallyBindingSource.DataSource = typeof(InfraredAnomaly);
            // 
            // ReportCol2
            // 
            ReportCol2.DataPropertyName = "ReportNo";
            ReportCol2.HeaderText = "Report No.";
            ReportCol2.Name = "ReportCol2";
            // 
            // LocationCol2
            // 
            LocationCol2.DataPropertyName = "Location";
            LocationCol2.HeaderText = "Location";
            LocationCol2.Name = "LocationCol2";
            // 
            // EquipCol2
            // 
            EquipCol2.DataPropertyName = "EquipmentId";
            EquipCol2.HeaderText = "Equipment ID";
            EquipCol2.Name = "EquipCol2";
            // 
            // CompCol2
            // 
            CompCol2.DataPropertyName = "Component";
            CompCol2.HeaderText = "Component";
            CompCol2.Name = "CompCol2";
            // 
            // ConditionCol2
            // 
            ConditionCol2.DataPropertyName = "Condition";
            ConditionCol2.HeaderText = "Condition";
            ConditionCol2.Name = "ConditionCol2";
            // 
            // ActionsCol2
            // 
            ActionsCol2.DataPropertyName = "CorrectiveActionsTaken";
            ActionsCol2.HeaderText = "Corrective Action Taken";
            ActionsCol2.Name = "ActionsCol2";
            ActionsCol2.Visible = false;
            // 
            // RecoCol2
            // 
            RecoCol2.DataPropertyName = "Recommendation";
            RecoCol2.HeaderText = "Recommendation";
            RecoCol2.Name = "RecoCol2";
            // 
            // AnomalyCol2
            // 
            AnomalyCol2.HeaderText = "Anomaly (Level)";
            AnomalyCol2.Name = "AnomalyCol2";
            AnomalyCol2.Resizable = DataGridViewTriState.True;
            AnomalyCol2.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // DeleteCol2
            // 
            DeleteCol2.HeaderText = "Action";
            DeleteCol2.Name = "DeleteCol2";
            DeleteCol2.ReadOnly = true;
            DeleteCol2.Resizable = DataGridViewTriState.True;
            DeleteCol2.SortMode = DataGridViewColumnSortMode.NotSortable;
            DeleteCol2.ToolTipText = "Delete";
            // 
            // SummaryControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panel2);
            Controls.Add(panel1);
            Name = "SummaryControl";
            Size = new System.Drawing.Size(1562, 737);
            panel1.ResumeLayout(false);
            panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)recordsDGV).EndInit();
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            panel2.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)summaryDGV).EndInit();
            panel11.ResumeLayout(false);
            panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)infraredAnomallyBindingSource1).EndInit();
            ((System.ComponentModel.ISupportInitialize)infraredAnomallyBindingSource).EndInit();
            ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases only the designer container; the injected _dbContext is not disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Owns the two BindingSources created in InitializeComponent, so disposing it releases
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Panel panel9;
        private DataGridView recordsDGV;
        private DataGridViewTextBoxColumn RefNoCol;
        private DataGridViewTextBoxColumn DateCol;
        private Panel panel17;
        private Panel panel16;
        private Panel panel8;
        private Label label5;
        private TextBox searchText;
        private Panel panel2;
        private Panel panel4;
        private Panel panel3;
        private BindingSource infraredAnomallyBindingSource;
        private BindingSource infraredAnomallyBindingSource1;
        private Panel panel6;
        private Panel panel5;
        private DataGridView dataGridView1;
        private Panel panel10;
        private Panel panel7;
        private DataGridViewTextBoxColumn ReportCol2;
        private DataGridViewTextBoxColumn LocationCol2;
        private DataGridViewTextBoxColumn EquipCol2;
        private DataGridViewTextBoxColumn CompCol2;
        private DataGridViewTextBoxColumn ConditionCol2;
        private DataGridViewTextBoxColumn ActionsCol2;
        private DataGridViewTextBoxColumn RecoCol2;
        private DataGridViewComboBoxColumn AnomalyCol2;
        private Panel panel11;
        private DataGridView summaryDGV;
        private DataGridViewTextBoxColumn ReportNoCol;
        private DataGridViewTextBoxColumn LocationCol;
        private DataGridViewTextBoxColumn EquipmentCol;
        private DataGridViewTextBoxColumn ComponentCol;
        private DataGridViewTextBoxColumn ConditionCol;
        private DataGridViewTextBoxColumn ActionsCol;
        private DataGridViewTextBoxColumn RecommendationCol;
        private DataGridViewComboBoxColumn AnomalyCol;
        private DataGridViewButtonColumn DeleteCol;
        private DataGridViewTextBoxColumn DeleteCol2;
        private Button button1;
    }
}
