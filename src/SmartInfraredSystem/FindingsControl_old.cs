/*
 * A WinForms control that lists infrared records on the left and, for the record picked, edits its
 * infrared reports of one report type from an EF Core context. The constructor and the first Paint
 * both run Initialize to reset the form. A click on a record row loads its details and calls
 * SetRecord, which builds a new BindingSource over that record's reports and binds the text boxes,
 * the two picture boxes and the hotspot and subject grids to it. Many handlers mark the current
 * report Modified and call SaveChanges at once, while the Save button renumbers reports and
 * rewrites summaries. The binding source field is replaced by each Initialize and SetRecord call,
 * so handlers read the field rather than holding an instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using Melvinor.Services;
using MelvinorDB;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Globalization;
using Microsoft.EntityFrameworkCore;

namespace SmartInfraredSystem
{
    public partial class FindingsControl_old : UserControl
    {
        /// <summary>
        /// Set to the pasted, resized image in ProcessCmdKey.
        /// </summary>
        private Image originalImage;
        /// <summary>
        /// Target of zoom and paste. Mouse-enter on an image panel, a click on an image, or a track
        /// bar change sets it. While it is null, ProcessCmdKey passes every key to the base class.
        /// </summary>
        private PictureBox selectedPictureBox;
        /// <summary>
        /// Left-button press point in picture-box coordinates. MouseMove measures each drag step
        /// from it.
        /// </summary>
        private Point lastLocation;
        private bool mouseDown;
        private TaskCompletionSource<bool> loadedTaskCompletionSource;
        /// <summary>
        /// Anomaly rows loaded once in the constructor. They feed the combo column's items and the
        /// lookup in GetNewValueForOtherColumn.
        /// </summary>
        private List<InfraredAnomaly>? _anomalies;
        /// <summary>
        /// Replaced by Initialize and by SetRecord. Only the instance built in SetRecord has the
        /// AddingNew, PositionChanged and CurrentChanged handlers attached.
        /// </summary>
        private BindingSource infraredReportBindingSource = new BindingSource();
        private melvinordbContext? dbContext;
        /// <summary>
        /// Zoom percent taken from a track bar, 100 to 500 as set in the designer.
        /// </summary>
        private int zoomLevel = 100;
        private List<InfraredRecord>? _records;
        private List<Customer>? _customers;
        /// <summary>
        /// Record chosen in the list. Save, SetSummaries, UpdateReportNo, AddingNew and the PDF
        /// export read its Id, so these need a record to have been selected first.
        /// </summary>
        private InfraredRecord? _record;
        /// <summary>
        /// Date text box last clicked. The picker close handler and Textbox_TextChanged act only on
        /// this box.
        /// </summary>
        private TextBox? activeTextBox;
        /// <summary>
        /// One hidden picker per container: this one in panel10 for the before and after boxes, the
        /// next in panel11 for the previous-scan box, the last on tabPage2 for the correction date.
        /// Each shares a parent with the boxes it covers, because TextBoxDate_Click copies a box's
        /// parent-relative Location.
        /// </summary>
        private DateTimePicker? dateTimePicker;
        private DateTimePicker? dateTimePicker1;
        private DateTimePicker? dateTimePickerAction;
        /// <summary>
        /// Report type that SetRecord filters on and that new reports and the PDF are given.
        /// </summary>
        private ReportType _type;
        private Form1? _mainForm;
        /// <summary>
        /// True until the first Paint has run Initialize.
        /// </summary>
        private bool _run = true;
        /// <summary>
        /// The grid setup and the anomaly combo source come before Initialize. _type is stored
        /// last, and Initialize does not read it.
        /// </summary>
        public FindingsControl_old(melvinordbContext context, ReportType type, InfraredRecord? record = null)
        {
            InitializeComponent();
            new StackedHeader.StackedHeaderDecorator(dataGridView2);
            MonoDataGridView.Mend(dataGridView2);
            MonoDataGridView.Mend(dataGridView3);
            Dock = DockStyle.Fill;
            dbContext = context;
            // With DisplayMember Label and ValueMember Id, each combo cell stores an anomaly Id in
            // the bound AnomalyId property and shows its Label.
            _anomalies  = dbContext.InfraredAnomalies.ToList();
            AnomalyLabelCol.DataSource = _anomalies;
            AnomalyLabelCol.DisplayMember = "Label";
            AnomalyLabelCol.ValueMember = "Id";
           
            // Loads the record list and the user combos. At this point the binding source is
            // empty, so the combos' SelectedIndexChanged handlers find no current report and write
            // nothing.
            Initialize();

           dateTimePicker = new DateTimePicker();
            dateTimePicker.Format = DateTimePickerFormat.Short;
            dateTimePicker.Visible = false;  
            dateTimePicker.CloseUp += DateTimePicker_CloseUp;
            panel10.Controls.Add(dateTimePicker);

            dateTimePicker1 = new DateTimePicker();
            dateTimePicker1.Format = DateTimePickerFormat.Short;
            dateTimePicker1.Visible = false;
            dateTimePicker1.CloseUp += DateTimePicker_CloseUp;
            panel11.Controls.Add(dateTimePicker1);

            dateTimePickerAction = new DateTimePicker();
            dateTimePickerAction.Format = DateTimePickerFormat.Short;
            dateTimePickerAction.Visible = false;
            dateTimePickerAction.CloseUp += DateTimePicker_CloseUp;
            tabPage2.Controls.Add(dateTimePickerAction);
            // Mono's DateTimePicker never raises CloseUp, and its calendar draws no day numbers at the
            // default 8.25 pt: the calendar's own DateSelected stands in, at 8 pt.
            if (Type.GetType("Mono.Runtime") != null)
            {
                // Each lambda captures its own loop variable, so the handler receives the picker
                // whose calendar raised DateSelected.
                foreach (var picker in new[] { dateTimePicker, dateTimePicker1, dateTimePickerAction })
                {
                    picker.CalendarFont = new Font(picker.CalendarFont.FontFamily, 8F);
                    ((MonthCalendar)typeof(DateTimePicker).GetField("month_calendar", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(picker)).DateSelected += (sender, e) => DateTimePicker_CloseUp(picker, e);
                }
            }
            _type = type;
        }

        /// <summary>
        /// Asks for confirmation, then removes the current report and saves at once. If the source
        /// has no current item, nothing is removed.
        /// </summary>
        private void InfraredReportBindingSource_Click(object? sender, EventArgs e)
        {
            var result = MessageBox.Show("Are you sure you want to delete this record?", "Confirm Deletion", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                InfraredReport entity = (InfraredReport)infraredReportBindingSource.Current;
                if (entity != null)
                {
                    dbContext.InfraredReports.Remove(entity);
                    dbContext.SaveChanges();
                }
            }
        }

        /// <summary>
        /// The new report is tied to the selected record and this control's type, and it is tracked
        /// as Added. Any later SaveChanges inserts it. _record must already be set.
        /// </summary>
        private void InfraredReportBindingSource_AddingNew(object? sender, AddingNewEventArgs e)
        {
            var newEntity = new InfraredReport();
            newEntity.InfraredId = _record.Id;
            newEntity.Type = _type;
            dbContext.InfraredReports.Add(newEntity);
            e.NewObject = newEntity;
        }
        /// <summary>
        /// Runs both queries on the calling thread, and only the grid update is marshalled to the
        /// UI thread. Invoke needs the control's handle to exist.
        /// </summary>
        private void BindData()
        {
            var records = dbContext.InfraredRecords.ToList();
            var customers = dbContext.Customers.ToList();
            // UI operations on the UI thread
            this.Invoke(new MethodInvoker(() =>
            {
                recordsDGV.AutoGenerateColumns = false;
                recordsDGV.DataSource = records;
                RefNoCol.DataPropertyName = "RefNo";
                DateCol.DataPropertyName = "RefDate";

                SetInitialReference();
            }));
        }
        /// <summary>
        /// Resets the control to an empty state. Panel3 stays disabled until recordsDGV_CellClick
        /// finds a record.
        /// </summary>
        public void Initialize()
        {
            // ClearForm descends only into Panel-derived children, TableLayoutPanel and TabPage
            // included. tabControl1 is not a Panel, so the boxes on its pages are left as they
            // are. SetRecord's BindTextBox empties those boxes.
            ClearForm(panel2);
            ClearForm(panel3);
            if (infraredReportBindingSource != null)
            {
                // The old source is emptied before it is replaced, so any control still bound to
                // it shows no report.
                infraredReportBindingSource.Clear();
                // A fresh source, because Mono's listeners of the old one fail when SetRecord refills it.
                infraredReportBindingSource = new BindingSource();
            }
            dataGridView2.DataSource = null;
            dataGridView3.DataSource = null;
            refImage.Image = null;
            thermoImage.Image = null;
            SetInitialReference();
            
            panel3.Enabled = false;
            _records = InfraredRecord.GetRecords();
            recordsDGV.AutoGenerateColumns = false;
            recordsDGV.DataSource = _records;
            RefNoCol.DataPropertyName = "RefNo";
            DateCol.DataPropertyName = "RefDate";
            // Roles are matched by exact name, and each combo gets only users holding that role.
            var users = dbContext.UserRoles.Include(up => up.User).Include(up => up.Role).ToList();
            var assistants = users.Where(x => x.Role.Name.Equals("Assistant Thermographer")).Select(ur => new { Id = ur.User.Id, Fullname = ur.User.Fullname, Role = ur.Role.Name}).ToList();
            // The blank entry has the same anonymous shape, so Insert compiles. Its Id 0 is
            // written to the report if a user picks it.
            assistants.Insert(0, new { Id = 0, Fullname = "", Role = "" });
            var reviewers = users.Where(x => x.Role.Name.Equals("Reviewer / Technical Staff")).Select(ur => new { Id = ur.User.Id, Fullname = ur.User.Fullname, Role = ur.Role.Name }).ToList();
            reviewers.Insert(0, new { Id = 0, Fullname = "", Role = "" });
            var approvers = users.Where(x => x.Role.Name.Equals("Certified Thermographer - 1")).Select(ur => new { Id = ur.User.Id, Fullname = ur.User.Fullname, Role = ur.Role.Name }).FirstOrDefault();
                
            inspectorCombo.DataSource = assistants;
            inspectorCombo.DisplayMember = "Fullname";
            inspectorCombo.ValueMember = "Id";

            reviewerCombo.DataSource = reviewers;
            reviewerCombo.DisplayMember = "Fullname";
            reviewerCombo.ValueMember = "Id";

            recordsDGV.ClearSelection();

        }

        private async Task<List<InfraredReport>> LoadReports()
        {
           return  await dbContext.InfraredReports.ToListAsync();
        }
        /// <summary>
        /// Runs synchronously, as it awaits nothing. SetRecord later overwrites the box with the
        /// chosen record's number.
        /// </summary>
        private async void SetInitialReference()
        {
            this.refNoText.Text = InfraredRecord.GetNewRefNo();
        }
        /// <summary>
        /// Empties text boxes, removes images and deselects combo boxes. Other controls, grids
        /// included, are left untouched.
        /// </summary>
        private void ClearForm(Control panel)
        {
            // Iterate through all controls in the form
            foreach (Control control in panel.Controls)
            {
                if (control is System.Windows.Forms.TextBox)
                {
                    ((System.Windows.Forms.TextBox)control).Text = ""; // Clear TextBox
                }
                else if (control is PictureBox)
                {
                    ((PictureBox)control).Image = null; // Clear PictureBox
                }
                else if (control is ComboBox)
                {
                    ((System.Windows.Forms.ComboBox)control).SelectedIndex = -1; // Clear ComboBox
                }
                else if (control is System.Windows.Forms.Panel)
                {
                    // Recursively clear nested controls in a container (e.g., panel)
                    ClearForm(control);
                }
            }
        }
        private async Task<List<Customer>> LoadCustomer()
        {
            return await dbContext.Customers.ToListAsync();
        }

        /// <summary>
        /// Zooms by resizing the box with stretched drawing. For example, an 800×600 image at value
        /// 250 becomes 2000×1500. With no image the box becomes 0×0.
        /// </summary>
        private void TrackBar_ValueChanged(object? sender, EventArgs e)
        {
            TrackBar trackBar = (TrackBar)sender;
            // Any sender not named refTrackBar drives the thermograph image. The choice also
            // becomes the paste target.
            selectedPictureBox = thermoImage;
            if (trackBar.Name == "refTrackBar")
            {
                selectedPictureBox = refImage;
            }
            selectedPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            zoomLevel = trackBar.Value;
            int newWidth = (int)((selectedPictureBox.Image?.Width ?? 0) * zoomLevel / 100.0);
            int newHeight = (int)((selectedPictureBox.Image?.Height ?? 0) * zoomLevel / 100.0);
            selectedPictureBox.Size = new Size(newWidth, newHeight);

            // Ensure the location stays within bounds
            ClampPictureBoxLocation();
        }
        /// <summary>
        /// Bounds come from the whole control's ClientSize, not the image panel. A client 1305 wide
        /// and a box 1500 wide give maxX -195, so X is held in [-195, 0]. A box narrower than the
        /// client always ends at X = 0.
        /// </summary>
        private void ClampPictureBoxLocation()
        {
            int maxX = ClientSize.Width - selectedPictureBox.Width;
            int maxY = ClientSize.Height - selectedPictureBox.Height;

            selectedPictureBox.Location = new Point(
                Math.Min(Math.Max(selectedPictureBox.Location.X, maxX), 0),
                Math.Min(Math.Max(selectedPictureBox.Location.Y, maxY), 0)
            );
        }

        /// <summary>
        /// Only Ctrl+V, with an image on the clipboard and a picture box selected, is consumed
        /// here. Every other key goes to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (selectedPictureBox == null)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            try
            {
                // The picture boxes sit directly in panel12 and panel18, so the parent is the
                // scrolling image panel.
                var panel = selectedPictureBox?.Parent as Panel;

                if (keyData == (Keys.Control | Keys.V))
                {
                    // Check if there is an image in the clipboard
                    if (Clipboard.ContainsImage())
                    {
                        // The box is set to 10x10 before the panel is measured, then sized to the
                        // pasted image.
                        selectedPictureBox.Width = 10;
                        selectedPictureBox.Height = 10;
                        Image clipboardImage = Clipboard.GetImage();
                        // Resize the clipboard image to fit the PictureBox
                        int newWidth = (int)Math.Round(panel.ClientSize.Width - panel.ClientSize.Width * 0.02);
                        double aspectRatio = (double)clipboardImage.Width / clipboardImage.Height;
                        int newHeight = (int)(newWidth / aspectRatio);

                        // Resize the clipboard image
                        clipboardImage = ResizeImage(clipboardImage, newWidth, newHeight);
                        selectedPictureBox.Image = clipboardImage;
                        originalImage = selectedPictureBox.Image;
                        selectedPictureBox.Size = new Size(clipboardImage.Width, clipboardImage.Height);
                        // Saves both boxes' images into the current report at once.
                        OnPictureBoxImageChanged(selectedPictureBox);

                        return true;
                    }
                }

                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
                // Returning false after an error means the key counts as unprocessed.
                return false;
            }
        }
        /// <summary>
        /// Draws the source scaled into a new bitmap with bicubic interpolation and returns that
        /// bitmap. A width or height of 0 makes the Bitmap constructor throw. For example, a very
        /// wide image can give a height of 0, and ProcessCmdKey then shows the error.
        /// </summary>
        public static Image ResizeImage(Image originalImage, int width, int height)
        {
            Bitmap resizedImage = new Bitmap(width, height);

            using (Graphics graphics = Graphics.FromImage(resizedImage))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(originalImage, 0, 0, width, height);
            }
            return resizedImage;
        }
        /// <summary>
        /// Hovering over an image panel makes its picture box the target of paste and zoom, and
        /// tints the panel.
        /// </summary>
        private void Panel_MouseEnter(object? sender, EventArgs e)
        {
            if (sender is Panel panel)
            {
                selectedPictureBox = panel.Controls.OfType<PictureBox>().FirstOrDefault();
                panel.BackColor = Color.LightBlue;
            }
        }

        private void Panel_MouseLeave(object? sender, EventArgs e)
        {
            if (sender is System.Windows.Forms.Panel panel)
            {
                panel.BackColor = Color.Transparent;
            }
        }

        private void PictureBox_MouseDown(object? sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseDown = true;
                lastLocation = e.Location;
            }
        }

        /// <summary>
        /// Pans by scrolling the parent panel. The AutoScrollPosition getter returns negative
        /// offsets while the setter takes positive ones, hence the negation. From a horizontal
        /// scroll of 50, dragging 10 pixels right sets 40, so the image follows the pointer.
        /// </summary>
        private void PictureBox_MouseMove(object? sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                int dx = e.Location.X - lastLocation.X;
                int dy = e.Location.Y - lastLocation.Y;
                var panel = ((PictureBox)sender).Parent as Panel;
                panel.AutoScrollPosition = new Point(-panel.AutoScrollPosition.X - dx, -panel.AutoScrollPosition.Y - dy);
            }
        }

        private void PictureBox_MouseUp(object? sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseDown = false;
            }
        }
        /// <summary>
        /// Takes keyboard focus into this control so that key presses, Ctrl+V included, pass
        /// through its ProcessCmdKey.
        /// </summary>
        private void Panel_Click(object? sender, EventArgs e)
        {
           
            Focus();
        }
        /// <summary>
        /// The constructor has already run Initialize, so the first paint runs it a second time.
        /// Later paints return early.
        /// </summary>
        private void EntryControl_Paint(object? sender, PaintEventArgs e)
        {
            if (!_run)
            {
                return;
            }
            Initialize();
            _run = false;
        }
        /// <summary>
        /// Indexes follow the designer's column order: 0 Hotspot, 1 Description, 2 Temp, 3 Amb, 4
        /// Diff, 5 Emissivity, 6 Stage, 7 anomaly combo.
        /// </summary>
        private void dataGridView2_CellValueChanged(object? sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //combobox
                if (e.ColumnIndex == 7 && e.RowIndex >= 0)
                {
                   // A null cell value or an Id with no anomaly throws, and the catch below shows
                   // the message.
                   string selectedValue = dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    
                   var stages = dbContext.InfraredAnomalies.Where(x => x.Id == int.Parse(selectedValue)).FirstOrDefault();
                   // Writing column 6 raises this event again and falls into the last branch,
                   // which marks the report modified.
                   dataGridView2.Rows[e.RowIndex].Cells[6].Value = stages.Stage;
                }else if ((e.ColumnIndex == 3 || e.ColumnIndex == 2) && e.RowIndex >= 0)
                {
                    // Temp is 2 Amb T is 3 and difference is 4
                    string temp = dataGridView2.Rows[e.RowIndex].Cells[2].Value?.ToString();
                    string ambTemp = dataGridView2.Rows[e.RowIndex].Cells[3].Value?.ToString();
                    double tempValue = 0.00;
                    double ambTempValue = 0.00;
                    // The difference is computed only when both cells hold text. A side that fails
                    // TryParse counts as 0. Example: Temp 85.5 and Amb 30 put "55.5" in column 4,
                    // shown as 55.50 by its N2 format.
                    if (!String.IsNullOrEmpty(temp) && !String.IsNullOrEmpty(ambTemp))
                    {
                        double.TryParse(temp, out tempValue);
                        double.TryParse(ambTemp, out ambTempValue);
                        var difference = tempValue - ambTempValue;
                        dataGridView2.Rows[e.RowIndex].Cells[4].Value = difference.ToString();
                    }
                    
                }
                else
                {
                    // Edits to columns 0, 1, 4, 5 and 6 land here. Hotspots with no ReportId get
                    // the current report's Id, which is 0 for a report not yet saved. Hotspots
                    // with Id 0 are added to the context so the next save inserts them.
                    var dr = (InfraredReport)infraredReportBindingSource?.Current;
                    if (dr != null)
                    {
                        foreach (var report in dr.Hotspots)
                        {

                            if (report.ReportId == null)
                            {
                                report.ReportId = dr.Id;
                            }
                            if (report.Id == 0)
                            {
                                dbContext.InfraredHotspots.Add(report);
                            }
                        }

                        dbContext.Entry(dr).State = EntityState.Modified;
                    }
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }

        }

        /// <summary>
        /// An empty value gives an empty string, and an unknown Id gives null. Non-numeric text
        /// makes int.Parse throw.
        /// </summary>
        private string? GetNewValueForOtherColumn(string? comboBoxValue)
        {
            if (String.IsNullOrEmpty(comboBoxValue))
            {
                return string.Empty;
            }
            int number = int.Parse(comboBoxValue);
            var anomaly = _anomalies?.Where(x => x.Id == number).FirstOrDefault();
           
            return anomaly?.Stage;
        }

        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            
        }

        /// <summary>
        /// Ending and committing the grid edit pushes the chosen combo value into the cell, which
        /// raises CellValueChanged, and then into the bound hotspot.
        /// </summary>
        private void ComboBox_SelectionChangeCommitted(object? sender, EventArgs e)
        {
            dataGridView2.EndEdit();
            dataGridView2.CommitEdit(DataGridViewDataErrorContexts.Commit);
            infraredReportBindingSource.EndEdit();
        }

        /// <summary>
        /// Clicks on the header row have index -1 and are ignored. The first cell's value, parsed
        /// as an int, is what GetRecordDetails is given.
        /// </summary>
        private async void recordsDGV_CellClick(object? sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                var selectedRow = recordsDGV.Rows[e.RowIndex];
                if (selectedRow == null)
                {
                    return;
                }
                var cell = selectedRow.Cells[0].Value?.ToString();
                _record = await InfraredRecord.GetRecordDetails(int.Parse(cell));



                // The report editor is enabled only when details were found.
                if (_record != null)
                {
                    SetRecord(_record);

                    panel3.Enabled = true;
                }


            }
        }
        /// <summary>
        /// Initialize runs first, so the previous record's bindings, grids and combos are reset
        /// before the new ones are built.
        /// </summary>
        public void SetRecord(InfraredRecord record)
        {
            Initialize();

            // Loads every report with its hotspots and subjects. The filter to this record and
            // type happens in memory below.
            var reports = dbContext.InfraredReports.Include(x => x.Hotspots).Include(x => x.Subjects).ToList();
            infraredReportBindingSource.DataSource = reports;
           
           
            var customer = dbContext.Customers.Where(x => x.Id == record.Customerid).FirstOrDefault();
            if (customer != null)
            {
                customerText.Text = customer.Name;
                customerAddressText.Text = customer.Address;
            }

            refNoText.Text = record.Refno.ToString();
            refDatePicker.Value = record.Refdate;

            var infraredReports = infraredReportBindingSource.DataSource as List<InfraredReport> ?? new List<InfraredReport>();
            if (infraredReports is null)
            {
                infraredReports = new List<InfraredReport>();
            }
            
            if (infraredReports != null)
            {
                infraredReports = infraredReports.Where(x => x.InfraredId == record.Id && x.Type == _type).ToList();
            }

            // A record with no reports of this type gets one new report, tracked as Added. It is
            // inserted by whichever SaveChanges runs next, for example a combo or date change.
            if (infraredReports.Count == 0)
            {
                var newReport = new InfraredReport();
                newReport.InfraredId = record.Id;
                newReport.Type = _type;
                infraredReports.Add(newReport);
                dbContext.InfraredReports.AddRange(infraredReports);
            }


            // The handlers below are attached only to this new instance.
            infraredReportBindingSource = new BindingSource(infraredReports, "");

            infraredReportBindingSource.AddingNew += InfraredReportBindingSource_AddingNew;
            infraredReportBindingSource.PositionChanged += InfraredReportBindingSource_PositionChanged;
            infraredReportBindingSource.CurrentChanged += InfraredReportBindingSource_CurrentChanged;
            var entity = (InfraredReport)infraredReportBindingSource.Current;
            if (entity != null)
            {
                // Writes the entity's EF tracking state to standard output and changes nothing.
                Console.WriteLine(dbContext.Entry(entity).State);
            }

            // Each call clears the box and rebinds its Text to the named report property, so the
            // boxes follow the current report.
            BindTextBox(reportNoText, infraredReportBindingSource, "ReportNo");

            BindTextBox(beforeText, infraredReportBindingSource, "BeforeDate");
            BindTextBox(afterText, infraredReportBindingSource, "AfterDate");
            BindTextBox(previousText, infraredReportBindingSource, "PreviousScanDate");
            BindTextBox(equipText, infraredReportBindingSource, "Equipment");
            BindTextBox(locationText, infraredReportBindingSource, "Location");

            BindTextBox(compText, infraredReportBindingSource, "Component");
            BindTextBox(evalText, infraredReportBindingSource, "Evaluation");
            BindTextBox(recoText, infraredReportBindingSource, "Recommendation");
            BindTextBox(actionText, infraredReportBindingSource, "ActionTaken");
            BindTextBox(byText, infraredReportBindingSource, "CorrectionBy");
            BindTextBox(dateText, infraredReportBindingSource, "CorrectionDate");
            BindTextBox(witnessText, infraredReportBindingSource, "WitnessedBy");


            thermoImage.DataBindings.Clear();
            thermoImage.Image = null;
            // With formatting enabled, the binding converts the stored byte arrays to an Image for
            // display.
            thermoImage.DataBindings.Add("Image", infraredReportBindingSource, "ImageA", true);
            refImage.DataBindings.Clear();
            refImage.Image = null;
            refImage.DataBindings.Add("Image", infraredReportBindingSource, "ImageB", true);
           
            dataGridView2.DataBindings.Clear();
            dataGridView2.AutoGenerateColumns = false;
            // A child source with DataMember follows the parent's current item, so the grid shows
            // only the current report's hotspots, and the grid below shows its subjects.
            dataGridView2.DataSource = new BindingSource { DataSource = infraredReportBindingSource, DataMember = "Hotspots" };
            dataGridView2.ReadOnly = false;
            
            dataGridView3.DataBindings.Clear();
            dataGridView3.AutoGenerateColumns = false;
            dataGridView3.DataSource = new BindingSource { DataSource = infraredReportBindingSource, DataMember = "Subjects" };


            // Moving to the last report and then back to 0 makes PositionChanged and
            // CurrentChanged fire for the first report, which syncs the combo boxes and the entity
            // state. A fresh BindingSource already sits at 0 with no event raised. With a single
            // report both assignments are 0, so no change event fires from here and the combos are
            // loaded directly.
            infraredReportBindingSource.Position = ((List<InfraredReport>)infraredReportBindingSource.DataSource).Count - 1;
            infraredReportBindingSource.Position = 0;
            if (infraredReportBindingSource.Count == 1)
                InfraredReportBindingSource_PositionChanged(infraredReportBindingSource, EventArgs.Empty);

          

            infraredReportBindingSource.BindingComplete += InfraredReportBindingSource_BindingComplete;

            reportBindingNavigator.BindingSource = infraredReportBindingSource;
            // SetRecord runs on every record click, so the handler is removed before it is added
            // to avoid stacked subscriptions.
            reportBindingNavigator.ItemClicked -= ReportBindingNavigator_ItemClicked;
            reportBindingNavigator.ItemClicked += ReportBindingNavigator_ItemClicked;
        }

        /// <summary>
        /// FindStringExact compares against the displayed Fullname text, so the lookup uses the
        /// number as text.
        /// </summary>
        private void InfraredReportBindingSource_PositionChanged1(object? sender, EventArgs e)
        {
            if (infraredReportBindingSource.Current != null)
            {
                int inspectorId = (int)((dynamic)infraredReportBindingSource.Current).UserId;
                int foundIndex = inspectorCombo.FindStringExact(inspectorId.ToString());
                if (foundIndex != -1)
                {
                    inspectorCombo.SelectedIndex = foundIndex;
                }
            }
        }

        private void InfraredReportBindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
        }

        #region other funcs
        private Image ByteArrayToImage(byte[] byteArrayIn)
        {
            using (MemoryStream ms = new MemoryStream(byteArrayIn))
            {
                return Image.FromStream(ms);
            }
        }

        /// <summary>
        /// An Id of 0 means the report was never saved. It keeps its Added state, as Modified would
        /// make SaveChanges send an update for a row not yet stored.
        /// </summary>
        private void InfraredReportBindingSource_CurrentChanged(object? sender, EventArgs e)
        {
            // Ends an open hotspot edit before the grid takes the next report's rows; Mono would commit it there.
            dataGridView2.EndEdit();
            var dr = (InfraredReport)infraredReportBindingSource?.Current;
            if (dr != null)
            {
                if (dr.Id != 0)
                {
                    dbContext.Entry(dr).State = EntityState.Modified;
                }

            }
           
        }

        

        /// <summary>
        /// Items are matched by Name. The save item writes all pending changes. The delete item
        /// asks first, then removes the report's first matching summary before the report itself,
        /// and saves.
        /// </summary>
        private void ReportBindingNavigator_ItemClicked(object? sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "naviSaveBtn")
            {
                dbContext.SaveChanges();
            }
            if (e.ClickedItem.Name == "bindingNavigatorDeleteItem")
            {
                var result = MessageBox.Show("Are you sure you want to delete this record?", "Confirm Deletion", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    InfraredReport entity = (InfraredReport)infraredReportBindingSource.Current;
                    if (entity != null)
                    {
                        var summary = dbContext.InfraredSummaries.Where(x => x.ReportId == entity.Id).FirstOrDefault();
                        if (summary != null)
                        {
                            dbContext.InfraredSummaries.Remove(summary);
                        }
                        dbContext.InfraredReports.Remove(entity);
                        dbContext.SaveChanges();
                    }
                }
            }
            
        }

        /// <summary>
        /// Syncs both combos with the current report by looking up each user's Fullname and
        /// matching the displayed text. A null InspectedBy returns before the reviewer combo is
        /// touched. A missing user selects the blank entry, and a name not listed leaves the combo
        /// as it was.
        /// </summary>
        private void InfraredReportBindingSource_PositionChanged(object? sender, EventArgs e)
        {
            if (infraredReportBindingSource.Current != null)
            {
                int foundIndex = 0;
                dynamic inspectedBy = ((dynamic)infraredReportBindingSource.Current).InspectedBy;
                if (inspectedBy == null)
                {
                    return;
                }
                int userId = (int)inspectedBy;
                var user = dbContext.Users.Where(x => x.Id == userId).FirstOrDefault();
                if (user == null)
                {
                    inspectorCombo.SelectedIndex = foundIndex;
                    return;
                }
                foundIndex = inspectorCombo.FindStringExact(user.Fullname);
                if (foundIndex != -1)
                {
                    // A changed index raises the combo's SelectedIndexChanged, which writes the Id
                    // back and saves, so moving between reports can trigger SaveChanges.
                    inspectorCombo.SelectedIndex = foundIndex;
                }

                dynamic evaluationBy = ((dynamic)infraredReportBindingSource.Current).EvaluationBy;
                foundIndex = 0;
                if (evaluationBy == null)
                {
                    return;
                }
                int reviewerId = (int)evaluationBy;
                var reviewer = dbContext.Users.Where(x => x.Id == reviewerId).FirstOrDefault();
                if(reviewer == null)
                {
                    reviewerCombo.SelectedIndex = foundIndex;
                    return;
                }
                foundIndex = reviewerCombo.FindStringExact(reviewer.Fullname);
                if (foundIndex != -1)
                {
                    reviewerCombo.SelectedIndex = foundIndex;
                }
            }
        }

        /// <summary>
        /// Old bindings are cleared first, because adding a second Text binding to the same control
        /// throws.
        /// </summary>
        private void BindTextBox(Control textbox, BindingSource bindingSource, string property)
        {
            textbox.DataBindings.Clear();
            textbox.Text = string.Empty;
            textbox.DataBindings.Add("Text", bindingSource, property);
        }

        /// <summary>
        /// Same as BindTextBox, but with OnPropertyChanged each change is pushed to the source as
        /// it happens.
        /// </summary>
        private void BindDateToTextBox(Control textbox, BindingSource bindingSource, string property)
        {
            textbox.DataBindings.Clear();
            textbox.Text = string.Empty;
            // Bind the text box to the date property
            textbox.DataBindings.Add("Text", bindingSource, property, false, DataSourceUpdateMode.OnPropertyChanged, null, "MM/dd/yyyy");
        }
        private void dataGridView2_DataBindingComplete(object? sender, DataGridViewBindingCompleteEventArgs e)
        {
           
        }
        /// <summary>
        /// Order matters. SaveChanges gives new reports their Ids, UpdateReportNo then renumbers
        /// them, and SetSummaries copies both Id and ReportNo into the summaries. Any failure,
        /// including no current report, ends in a message box.
        /// </summary>
        private void button1_Click(object? sender, EventArgs e)
        {

            try
            {
                InfraredReport? report = (InfraredReport)infraredReportBindingSource?.Current;
                var summary = dbContext.InfraredSummaries.Where(x => x.RecordId == _record.Id && x.ReportId == report.Id).FirstOrDefault();
                dbContext.SaveChanges();
                UpdateReportNo();
                SetSummaries();
                MessageBox.Show("Changes saved successfully."); 
            }
            catch (DbUpdateException updateEx)
            {
                // Handle database update exception
                MessageBox.Show("Database update error: " + updateEx.Message);
            }
            catch (Exception ex)
            {
                // Handle other exceptions
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Keeps one summary per report of the selected record, across all types. A missing summary
        /// is created with AnomalyId 1. An existing one gets its copied fields refreshed, and its
        /// AnomalyId is left alone. All of this is saved at the end.
        /// </summary>
        private void SetSummaries()
        {
            var reports = dbContext.InfraredReports.Where(x => x.InfraredId == _record.Id).ToList();

            foreach (var report in reports)
            {
                var summary = dbContext.InfraredSummaries.Where(x => x.RecordId == _record.Id && x.ReportId == report.Id).FirstOrDefault();
                
                if(summary == null)
                {
                    summary = new InfraredSummary()
                    {
                        RecordId = _record.Id,
                        ReportNo = report.ReportNo,
                        ReportId = report.Id,
                        Location = report.Location,
                        EquipmentId = report.Equipment,
                        Component = report.Component,
                        Recommendation = report.Recommendation,
                        Condition = report.Evaluation,
                        AnomalyId = 1,
                        FromReport = true,
                        Type = report.Type,
                        CorrectiveActionsTaken = report.ActionTaken
                    };
                    
                    dbContext.InfraredSummaries.Add(summary);

                }
                else
                {
                    summary.Location = report.Location;
                    summary.EquipmentId = report.Equipment;
                    summary.Component = report.Component;
                    summary.Recommendation = report.Recommendation;
                    summary.Condition = report.Evaluation;
                    summary.FromReport = true;
                    summary.Type = report.Type;
                    summary.CorrectiveActionsTaken = report.ActionTaken;
                    summary.ReportNo = report.ReportNo;
                    summary.ReportId = report.Id;
                    dbContext.InfraredSummaries.Update(summary);
                }
            }
            dbContext.SaveChanges();
        }
        /// <summary>
        /// Numbers reports from 1 within each type, in the order the query returns them, as no sort
        /// is applied. Example: three reports of one type get 1, 2 and 3, and two of another get 1
        /// and 2. Each type is saved in turn.
        /// </summary>
        private void UpdateReportNo()
        {
            int index = 1;
            foreach (ReportType reportType in Enum.GetValues(typeof(ReportType)))
            {
                var reports = dbContext.InfraredReports.Where(x => x.InfraredId == _record.Id && x.Type == reportType).ToList();
                foreach (var report in reports)
                {
                    report.ReportNo = index++;
                }
                dbContext.SaveChanges();
                index = 1;
                if (reportType == _type)
                {
                    // Rebinds the navigator's source to the renumbered list of this control's
                    // type. Handlers stay attached, since the instance is kept.
                    infraredReportBindingSource.DataSource = reports;
                }
               
            }
        }
        
        private void reportNoText_TextChanged(object sender, EventArgs e)
        {

        }

        private void dataGridView2_CellEndEdit(object? sender, DataGridViewCellEventArgs e)
        {
        }

        private void clearBtn_Click(object? sender, EventArgs e)
        {
            Initialize();
        }

        /// <summary>
        /// Builds the PDF for this control's type and the selected record. Any exception, including
        /// one thrown inside the awaited call, shows the same message about the file being open.
        /// </summary>
        private async void addReportBtn_Click(object? sender, EventArgs e)
        {
            try
            {
                SmartPDF pdf = new SmartPDF(_type);
                await pdf.InitiateRecord(_record);
                pdf.CreatePDF();
                MessageBox.Show("Download Complete!");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Download Encountered an issue! Please ensure that the same PDF file you're trying to create is not currently open.");
            }
        }
        #endregion
        /// <summary>
        /// Writes both picture boxes into the report, whichever one changed.
        /// </summary>
        private void OnPictureBoxImageChanged(PictureBox pictureBox)
        {
            var report = (InfraredReport)infraredReportBindingSource?.Current;
            if (infraredReportBindingSource != null)
            {
                if (report != null)
                {
                    UpdateReportImage(report, thermoImage, refImage);
                    // The entry is marked Modified after UpdateReportImage has already saved, so
                    // it remains pending for the next SaveChanges.
                    dbContext.Entry(report).State = EntityState.Modified;
                }
            }
        }
        private void UpdateReportImage(InfraredReport report, PictureBox picA, PictureBox picB)
        {
            if (report != null)
            {
                report.ImageA = ImageToByteArray(picA);
                report.ImageB = ImageToByteArray(picB);
                dbContext.SaveChanges();
            }
        }
        /// <summary>
        /// Encodes as PNG. An empty box yields null, which clears the stored column.
        /// </summary>
        public byte[]? ImageToByteArray(PictureBox pictureBox)
        {
            if (pictureBox.Image == null)
                return null;

            // Convert the Image from PictureBox to a byte array
            using (MemoryStream ms = new MemoryStream())
            {
                pictureBox.Image.Save(ms, ImageFormat.Png); // Adjust the format as needed
                return ms.ToArray();
            }
        }

        /// <summary>
        /// SelectedValue is the entry's Id, so choosing the blank entry writes 0. The change is
        /// saved at once.
        /// </summary>
        private void inspectorCombo_SelectedIndexChanged(object? sender, EventArgs e)
        {
            
            if (infraredReportBindingSource != null)
            {
                var report = (InfraredReport)infraredReportBindingSource?.Current;
                if (report != null)
                {
                    int id;
                    if(int.TryParse(inspectorCombo.SelectedValue.ToString(), out id))
                    {
                        report.InspectedBy = id;
                        dbContext.Entry(report).State = EntityState.Modified;
                        dbContext.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Picks the picker by box name: previousText uses dateTimePicker1, dateText uses
        /// dateTimePickerAction, and any other box uses dateTimePicker. The chosen picker is laid
        /// over the box at its size.
        /// </summary>
        private void TextBoxDate_Click(object? sender, EventArgs e)
        {
            activeTextBox = sender as TextBox;

            if (activeTextBox.Name.Equals("previousText"))
            {
                dateTimePicker1.Location = new Point(activeTextBox.Location.X, activeTextBox.Location.Y);
                dateTimePicker1.Visible = true;
                dateTimePicker1.BringToFront();
                dateTimePicker1.Size = activeTextBox.Size;
                return;
            }
            if (activeTextBox.Name.Equals("dateText"))
            {
                dateTimePickerAction.Location = new Point(activeTextBox.Location.X, activeTextBox.Location.Y);
                dateTimePickerAction.Visible = true;
                dateTimePickerAction.BringToFront();
                dateTimePickerAction.Size = activeTextBox.Size;
                return;
            }

            // Set the location and display the DateTimePicker above the clicked TextBox
            dateTimePicker.Location = new Point(activeTextBox.Location.X, activeTextBox.Location.Y);
            dateTimePicker.Visible = true;
            dateTimePicker.BringToFront();

            // Set the size of the DateTimePicker to match the TextBox
            dateTimePicker.Size = activeTextBox.Size;
        }

        /// <summary>
        /// ToShortDateString follows the current culture, and Textbox_TextChanged accepts the
        /// current culture's short date.
        /// </summary>
        private void DateTimePicker_CloseUp(object? sender, EventArgs e)
        {
            DateTimePicker picker = sender as DateTimePicker;
            // The shared picker's value is written first for every box. For previousText and
            // dateText it is then overwritten, so Textbox_TextChanged can run twice and save
            // twice, the first time with the shared picker's value.
            activeTextBox.Text = dateTimePicker.Value.ToShortDateString();
            if (activeTextBox.Name.Equals("previousText"))
            {
                activeTextBox.Text = dateTimePicker1.Value.ToShortDateString();
            }
            else if (activeTextBox.Name.Equals("dateText"))
            {
                activeTextBox.Text = dateTimePickerAction.Value.ToShortDateString();
            }
            picker.Visible = false;
            
        }
        /// <summary>
        /// Selects and scrolls to the first row whose RefnoCol cell holds the record's number. The
        /// unboxing cast needs that cell to hold an int.
        /// </summary>
        public void SelectRecord(InfraredRecord record)
        {
            recordsDGV.ClearSelection();
            foreach(DataGridViewRow row in recordsDGV.Rows)
            {
                if(!row.IsNewRow && row.Cells["RefnoCol"].Value != null)
                {
                    if((int)row.Cells["RefnoCol"].Value == record.Refno)
                    {
                        row.Selected = true;
                        recordsDGV.FirstDisplayedScrollingRowIndex = row.Index;
                        break;
                    }

                }
            }
        }

        /// <summary>
        /// Queries the database on every keystroke. An empty box makes Contains("") true for every
        /// number, so clearing it brings all records back.
        /// </summary>
        private void searchText_TextChanged(object sender, EventArgs e)
        {
            string text = searchText.Text.ToLower();
            // Refresh the DataGridView to display the filtered results
           ;
            // Binds entities straight from the context, while Initialize binds the list from
            // InfraredRecord.GetRecords.
            var records = dbContext.InfraredRecords.Where(x => x.Refno.ToString().Contains(text) || x.Customer.Name.ToLower().Contains(text)).ToList();
            recordsDGV.DataSource = records;
            recordsDGV.ClearSelection();
        }

        /// <summary>
        /// Commits a numeric cell only when its edited text is a number, so "12.5" commits and "."
        /// shows the message. Other columns skip the check, and every exception is swallowed.
        /// </summary>
        private void dataGridView2_CurrentCellDirtyStateChanged(object? sender, EventArgs e)
        {
            try
            {
                // If the currently edited cell is dirty, validate for number input
                if (dataGridView2.IsCurrentCellDirty)
                {
                    // Committing while typing raises CellValueChanged at once, so the difference
                    // column updates as soon as Temp or Amb holds a number. The anomaly combo
                    // column is not in the list and is not committed here.
                    DataGridViewCell cell = dataGridView2.CurrentCell;
                    if (cell != null)
                    {
                        string cellValue = cell.EditedFormattedValue as string;
                        double result;
                        if (cellValue != null && new[] { "AnomallyTempCol", "AnomallyTCol", "AnomallyTempDiffCol", "AnomallyEmissivityCol" }.Contains(cell.OwningColumn.Name))
                        {
                            // Check if the value is a valid number
                            if (double.TryParse(cellValue, out result))
                            {
                                // If the value is a valid number, commit the edit
                                dataGridView2.CommitEdit(DataGridViewDataErrorContexts.Commit);
                            }
                            else
                            {
                                // If the value is not a valid number, do not commit the edit
                                // and show an error message
                                MessageBox.Show("Please enter a valid number.");
                            }
                        }
                    }
                }
            }
            catch (FormatException)
            {
                //ignore
            }
            catch (Exception)
            {
                //Ignore
            }


        }

        private void thermoImage_Click(object sender, EventArgs e)
        {
            selectedPictureBox = thermoImage;
        }

        private void refImage_Click(object sender, EventArgs e)
        {
            selectedPictureBox = refImage;   
        }

        /// <summary>
        /// Lets through control keys, digits and '.', and blocks every other character, '-' and ','
        /// among them.
        /// </summary>
        private void Column1_KeyPress(object? sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The grid reuses its editing TextBox across cells. The filter is removed each time and
        /// added back only for the four numeric columns, so it does not carry over to text columns
        /// such as Description.
        /// </summary>
        private void dataGridView2_EditingControlShowing_1(object? sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Remove existing event handler to prevent multiple subscriptions
            e.Control.KeyPress -= new KeyPressEventHandler(Column1_KeyPress);
            if (dataGridView2.CurrentCell.ColumnIndex == dataGridView2.Columns["AnomallyTempCol"].Index ||
                dataGridView2.CurrentCell.ColumnIndex == dataGridView2.Columns["AnomallyTCol"].Index ||
                dataGridView2.CurrentCell.ColumnIndex == dataGridView2.Columns["AnomallyTempDiffCol"].Index ||
                dataGridView2.CurrentCell.ColumnIndex == dataGridView2.Columns["AnomallyEmissivityCol"].Index
                )
            {
                // Add event handler for restricting input to numbers only
                if (e.Control is TextBox textBox)
                {
                    textBox.KeyPress += new KeyPressEventHandler(Column1_KeyPress);
                }
                
            }

        }

        /// <summary>
        /// Mirrors the inspector handler but writes EvaluationBy. The blank entry writes 0, and the
        /// change is saved at once.
        /// </summary>
        private void reviewerCombo_SelectedIndexChanged(object? sender, EventArgs e)
        {
            if (infraredReportBindingSource != null)
            {
                var report = (InfraredReport)infraredReportBindingSource?.Current;
                if (report != null)
                {
                    int id;
                    if (int.TryParse(reviewerCombo.SelectedValue.ToString(), out id))
                    {
                        report.EvaluationBy = id;
                        dbContext.Entry(report).State = EntityState.Modified;
                        dbContext.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Only the box last clicked counts, so text that bindings set on other boxes returns
        /// early.
        /// </summary>
        private void Textbox_TextChanged(object? sender, EventArgs e)
        {
            if(activeTextBox == null || sender != activeTextBox)
            {
                return;
            }
            DateOnly parsedDate;
            string[] formats = { System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern };
            // Needs an exact match of the current culture's short date pattern. Under M/d/yyyy,
            // for example, a partial entry fails and nothing is written. Each full date saves
            // immediately.
            if (DateOnly.TryParseExact(activeTextBox.Text, formats, System.Globalization.CultureInfo.CurrentCulture, DateTimeStyles.None, out parsedDate))
            {
                // Successfully parsed the date
                if (infraredReportBindingSource != null)
                {
                    var report = (InfraredReport)infraredReportBindingSource?.Current;
                    if (report != null)
                    {
                        if (activeTextBox.Name.Equals("beforeText"))
                        {
                            report.BeforeDate = parsedDate;
                        }
                        if (activeTextBox.Name.Equals("afterText"))
                        {
                            report.AfterDate = parsedDate;
                        }
                        if (activeTextBox.Name.Equals("previousText"))
                        {
                            report.PreviousScanDate = parsedDate;
                        }
                        if (activeTextBox.Name.Equals("dateText"))
                        {
                            report.CorrectionDate = parsedDate;
                        }
                        dbContext.Entry(report).State = EntityState.Modified;
                        dbContext.SaveChanges();
                    }
                }
            }
        }
    }
}
