/*
 * Lets a user pick or create an infrared inspection record and edit its reports: two pasteable,
 * zoomable and draggable images, text fields, and grids of hotspots and subjects. The constructor
 * loads the anomaly list and resets the form, and LoadData fills the records grid, the customer
 * combo and the inspector combo. Clicking a row in recordsDGV loads that record's details and
 * calls SetRecord. SetRecord rebuilds infraredReportBindingSource, binds every report control to
 * it and hooks the navigator. All reads and writes share one dbContext, and several handlers call
 * SaveChanges directly: the Save button, the navigator save item, an image paste and any inspector
 * selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.EntityFrameworkCore;
using MelvinorDB;

namespace SmartInfraredSystem
{
    public partial class EntryControl1_old : UserControl
    {
        /// <summary>
        /// Set on each Ctrl+V paste to the image just placed in the target picture box.
        /// </summary>
        private Image originalImage;
        /// <summary>
        /// Target of paste and zoom. Panel_MouseEnter sets it to the hovered panel's picture box
        /// and TrackBar_ValueChanged sets it to the zoomed one; until either runs it is null, and a
        /// paste then ends in ProcessCmdKey's catch with an error message.
        /// </summary>
        private PictureBox selectedPictureBox;
        /// <summary>
        /// Cursor position inside the picture box at the left-button press; MouseMove measures drag
        /// distance from it.
        /// </summary>
        private Point lastLocation;
        /// <summary>
        /// True from a left press until a left release; one flag serves both picture boxes.
        /// </summary>
        private bool mouseDown = false;

        private TaskCompletionSource<bool> loadedTaskCompletionSource;

        /// <summary>
        /// Every report control binds to this source. Initialize and SetRecord both replace it, so
        /// handlers read the field when they run rather than keeping their own reference.
        /// </summary>
        private BindingSource infraredReportBindingSource = new BindingSource();
        /// <summary>
        /// Read once in the constructor; it feeds the combo column and the Stage lookup in
        /// GetNewValueForOtherColumn.
        /// </summary>
        private List<InfraredAnomaly> _anomalies;
        /// <summary>
        /// The single context for every query and save, so tracked entities and their states carry
        /// over from one selected record to the next.
        /// </summary>
        private melvinordbContext dbContext;
        private List<InfraredRecord> _records;
        private List<Customer> _customers;
        /// <summary>
        /// The record chosen in recordsDGV; null until a row click loads one, and read by the
        /// add-report and PDF handlers.
        /// </summary>
        private InfraredRecord _record;

        /// <summary>
        /// Lets EntryControl_Paint reset the form on the first paint only.
        /// </summary>
        private bool _run = true;
        public EntryControl1_old(melvinordbContext context)
        {
            InitializeComponent();
            new StackedHeader.StackedHeaderDecorator(dataGridView2);
            MonoDataGridView.Mend(dataGridView2);
            MonoDataGridView.Mend(dataGridView3);

            dbContext = context;

            // Loaded before any row binds, because the combo column's ValueMember Id must match
            // each hotspot's AnomalyId property set in the designer.
            _anomalies = dbContext.InfraredAnomalies.ToList();
            AnomallyLabelCol.DataSource = _anomalies;
            AnomallyLabelCol.DisplayMember = "Label";
            AnomallyLabelCol.ValueMember = "Id";

            // Leaves panel3 disabled until a record is clicked.
            Initialize();
        }
        

        public void LoadData(List<InfraredRecord> records, List<Customer> customers)
        {
            // Set before DataSource so the grid keeps only the two designer columns and generates
            // none.
            recordsDGV.AutoGenerateColumns = false;
            recordsDGV.DataSource = records;
            RefNoCol.DataPropertyName = "RefNo";
            DateCol.DataPropertyName = "RefDate";

            customerComboBox.DataSource = customers;
            customerComboBox.DisplayMember = "Name";
            customerComboBox.ValueMember = "Id";

            // User and Role are included because the filters below read Role.Name and the
            // projections read User fields, all in memory.
            var users = dbContext.UserRoles
                .Include(up => up.User)
                .Include(up => up.Role)
                .ToList();

            // Exact, case-sensitive match on the role name; each entry is an anonymous object with
            // Id, Fullname and Role.
            var inspectors = users.Where(x=> x.Role.Name.Equals("Assistant Thermographer"))
                .Select(ur => new {
                    Id = ur.User.Id,
                    Fullname = ur.User.Fullname,
                    Role = ur.Role.Name
                })
                .ToList();

            // FirstOrDefault gives null when no user holds this role.
            var supervisor = users.Where(x => x.Role.Name.Equals("Certified Thermographer - 1"))
                .Select(ur => new {
                    Id = ur.User.Id,
                    Fullname = ur.User.Fullname,
                    Role = ur.Role.Name
                })
                .FirstOrDefault();

            // ValueMember Id makes SelectedValue the user id that
            // inspectorCombo_SelectedIndexChanged parses; DisplayMember Fullname is the text
            // FindStringExact matches in the position handler.
            inspectorCombo.DataSource = inspectors;
            inspectorCombo.DisplayMember = "Fullname";
            inspectorCombo.ValueMember = "Id";

            // Runs after binding so ClearForm resets customerComboBox to no selection and a fresh
            // reference number is shown.
            Initialize();
        }

        /// <summary>
        /// Requeries all records so a newly saved one appears, then resets the form for the next
        /// entry.
        /// </summary>
        private void LoadRecords() {
            var records = dbContext.InfraredRecords.ToList();
            recordsDGV.DataSource = records;
            RefNoCol.DataPropertyName = "RefNo";
            DateCol.DataPropertyName = "RefDate";

            Initialize();
        }

        /// <summary>
        /// Queries on the calling thread, then Invoke runs the control updates on the UI thread and
        /// blocks until they finish; the control's handle must already exist.
        /// </summary>
        private void BindData() {
            var records = dbContext.InfraredRecords.ToList();
            var customers = dbContext.Customers.ToList();
            
            Invoke(new MethodInvoker(() => {
                recordsDGV.AutoGenerateColumns = false;
                recordsDGV.DataSource = records;
                RefNoCol.DataPropertyName = "RefNo";
                DateCol.DataPropertyName = "RefDate";

                customerComboBox.DataSource = customers;
                customerComboBox.DisplayMember = "Name";
                customerComboBox.ValueMember = "Id";

                SetInitialReference();
            }));
        }

        /// <summary>
        /// Returns the form to the "no record selected" state. The constructor, LoadData,
        /// LoadRecords, the Clear button, the first Paint and the start of SetRecord all call it.
        /// </summary>
        public void Initialize(){
            ClearForm(panel2);
            ClearForm(panel3);
            // BindingSource.Clear empties the list the old source wraps, so controls still bound
            // to it show no rows before they are rebound.
            infraredReportBindingSource?.Clear();
            // A fresh source, because Mono's listeners of the old one fail when SetRecord refills it.
            infraredReportBindingSource = new BindingSource();
            // Both grids are bound to child sources built on the old report source, so they are
            // unbound along with it.
            dataGridView2.DataSource = null;
            dataGridView3.DataSource = null;
            // Set here because ClearForm never reaches these boxes: they sit inside tabControl1,
            // which is not a Panel.
            refImage.Image = null;
            thermoImage.Image = null;

            // Refills refNoText, which ClearForm has just emptied.
            SetInitialReference();
            // Only removes the highlight; a CellClick is still needed to load a record.
            recordsDGV.ClearSelection();
            // Blocks report editing until recordsDGV_CellClick loads a record and enables the
            // panel again.
            panel3.Enabled = false;
        }

        private async Task<List<InfraredReport>> LoadReports()
        {
            return await dbContext.InfraredReports
                .ToListAsync();
        }

        /// <summary>
        /// Marked async but awaits nothing, so it runs to the end synchronously. saveBtn_Click
        /// later parses this text as an int.
        /// </summary>
        private async void SetInitialReference() {

            refNoText.Text = InfraredRecord.GetNewRefNo();
        }

        /// <summary>
        /// Recurses only into Panel subclasses, which include TableLayoutPanel and TabPage.
        /// Controls under a TabControl, a ToolStrip or a grid are not visited, so the tab pages'
        /// text boxes and inspectorCombo keep their values.
        /// </summary>
        private void ClearForm(Control panel)
        {
            foreach (Control control in panel.Controls)
            {
                if (control is TextBox)
                {
                    ((TextBox)control).Text = "";
                }
                else if (control is PictureBox)
                {
                    ((PictureBox)control).Image = null;
                }
                else if (control is ComboBox)
                {
                    ((ComboBox)control).SelectedIndex = -1;
                }
                else if (control is Panel)
                {
                    // Setting a ComboBox's SelectedIndex to -1 above raises its
                    // SelectedIndexChanged; for customerComboBox that clears the address box.
                    ClearForm(control);
                }
            }
        }

        private async Task<List<Customer>> LoadCustomer()
        {
            return await dbContext.Customers.ToListAsync();
        }

        /// <summary>
        /// Both track bars share this handler. Their value runs from 100 to 500 and is a percentage
        /// of the image's own size.
        /// </summary>
        private void TrackBar_ValueChanged(object sender, EventArgs e)
        {
            // Get the TrackBar control that raised the event
            TrackBar trackBar = (TrackBar)sender;

            // Defaults to the thermograph; only a bar named "refTrackBar" switches to the
            // reference box. The choice also becomes the paste target until the mouse next enters
            // a panel.
            selectedPictureBox = thermoImage;

            // Update the corresponding PictureBox size , RefTrackBar
            if (trackBar.Name == "refTrackBar")
            {
                selectedPictureBox = refImage;
            }

            // Ensure that the PictureBox stretches the image to its size
            selectedPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;

            // Calculate the new size based on the track bar value (adjust as needed)
            zoomLevel = trackBar.Value; // Example: 100% is increased to 200%
            // For example, a 640×480 image at value 250 gives 1600×1200. With no image the box
            // becomes 0×0.
            int newWidth = (int)((selectedPictureBox.Image?.Width ?? 0) * zoomLevel / 100d);
            int newHeight = (int)((selectedPictureBox.Image?.Height ?? 0) * zoomLevel / 100d);

            // Set the new size for the corresponding PictureBox
            selectedPictureBox.Size = new Size(newWidth, newHeight);

            // Keep the PictureBox within the visible bounds of the panel
            ClampPictureBoxLocation();
        }

        /// <summary>
        /// The bounds come from the whole control's ClientSize, not the image panel. With a client
        /// of 1215×862 and a 1600×1200 box, maxX is -385, so X = -500 becomes -385 and X = 0 stays
        /// 0. When the box fits, maxX is positive and X always ends at 0.
        /// </summary>
        private void ClampPictureBoxLocation()
        {
            // Ensure that the PictureBox doesn't go beyond the panel boundaries
            int maxX = this.ClientSize.Width - selectedPictureBox.Width;
            int maxY = this.ClientSize.Height - selectedPictureBox.Height;

            // Each coordinate is held between maxX (or maxY) and 0, so the box is never placed
            // at a positive offset.
            selectedPictureBox.Location = new Point(
                Math.Min(Math.Max(selectedPictureBox.Location.X, maxX), 0),
                Math.Min(Math.Max(selectedPictureBox.Location.Y, maxY), 0)
            );
        }

        //enabling clipboard
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+V anywhere inside this control arrives here before the focused child handles
            // it, including while a text box has focus.
            try
            {
                if (keyData == (Keys.Control | Keys.V))
                {
                    if (!Clipboard.ContainsImage())
                    {
                        MessageBox.Show($"No Image on the clipboard", "Empty Clipboard", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Returning false lets normal key handling continue, so a text paste into
                        // a focused text box still works.
                        return false;
                    }

                    Image image = Clipboard.GetImage();

                    // Display the image inside the selected panel
                    PictureBox pictureBox = selectedPictureBox;
                    pictureBox.Image = image;
                    // Keeps a reference to the pasted image.
                    originalImage = pictureBox.Image;

                    // Resize the PictureBox
                    pictureBox.Size = new Size(image.Width, image.Height);

                    // Writes both picture boxes into the current report and saves straight away;
                    // returning true marks the key as handled.
                    OnPictureBoxImageChanged(pictureBox);
                    return true;
                }

                // All other keys take the normal path.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                // Any failure, including a null target box or a failed save, is shown and the key
                // is reported as unhandled.
                MessageBox.Show($"Error: {ex.Message}");
                return false;
            }
        }

        private void Panel_MouseEnter(object sender, EventArgs e)
        {
            // Highlight the panel when the mouse enters
            if (sender is Panel panel)
            {
                // Entering panel7 targets thermoImage and entering panel12 targets refImage.
                // Leaving does not reset the target, so a paste goes to the last panel hovered.
                selectedPictureBox = panel.Controls?.OfType<PictureBox>().FirstOrDefault();
                panel.BackColor = Color.LightBlue; // Change to your desired highlight color
            }
        }

        private void Panel_MouseLeave(object sender, EventArgs e)
        {
            // Revert the panel color when the mouse leaves
            if (sender is Panel panel)
            {
                panel.BackColor = Color.Transparent; // Change back to the original color
            }
        }

        private void EntryControl_KeyDown(object sender, KeyEventArgs e)
        {
            Console.WriteLine("wats");
        }

        private void PictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseDown = true;
                // Relative to the picture box; MouseMove measures drag distance from this point.
                lastLocation = e.Location;
            }
            Console.WriteLine("Sam scammer");
        }

        private void PictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                // Distance the cursor has moved since the press.
                int mouseX = e.Location.X - lastLocation.X;
                int mouseY = e.Location.Y - lastLocation.Y;

                Panel parentPanel = ((PictureBox)sender).Parent as Panel;
                // AutoScrollPosition reads back negative but is set with positive values, hence
                // the negation. If the scroll reads (-100,-50) and the cursor moved 20 right, X is
                // set to 80, so the image follows the cursor.
                parentPanel.AutoScrollPosition = new Point(
                    -parentPanel.AutoScrollPosition.X - mouseX,
                    -parentPanel.AutoScrollPosition.Y - mouseY
                );
            }
        }

        private void PictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseDown = false;
            }
        }

        private void Panel_Click(object sender, EventArgs e)
        {
            // Gives this control keyboard focus so a following Ctrl+V reaches ProcessCmdKey.
            Focus();
        }

        private void customerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Null when the index is -1, as after ClearForm, so the address stays empty.
            var customer = customerComboBox.SelectedItem as Customer;
            customerAddressText.Clear();
            if(customer != null)
                customerAddressText.Text = customer.Address;
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            // int.Parse throws on an empty or non-numeric ref no or a null customer value; the
            // catch below reports it. The date stored is the time of the click.
            try
            {
                // Create the new record from the form values
                var record = new InfraredRecord
                {
                    Refno = int.Parse(refNoText.Text),
                    Customerid = int.Parse(customerComboBox?.SelectedValue?.ToString()),
                    Refdate = DateTime.Now
                };

                // Attach the new record to the context
                dbContext.InfraredRecords.Add(record);

                // Save changes to the database
                dbContext.SaveChanges();

                MessageBox.Show("Changes saved successfully.");
                // Reloads the grid and resets the form, which also shows the next reference
                // number.
                LoadRecords();
            }
            catch (Exception ex)
            {
                // A record that failed to save stays tracked as Added, so a later SaveChanges
                // anywhere in this control tries to insert it again.
                MessageBox.Show($"Error saving changes: {ex.Message}");
            }
        }

        /// <summary>
        /// Needs _record, so it only works after a record has been clicked. The new report is
        /// tracked as Added and appended to the bound list, but nothing is written until a
        /// SaveChanges call.
        /// </summary>
        private void reportBindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {
            // Create a new instance of InfraredReport
            var newReport = new InfraredReport { InfraredId = _record.Id };

            // Associate the new report with the existing DbContext
            dbContext.InfraredReports.Add(newReport);

            // Add the new report to the BindingSource
            infraredReportBindingSource.Add(newReport);
        }

        private void EntryControl_Paint(object sender, PaintEventArgs e)
        {
            if (!_run) return;

            // Runs before _run flips, so every later paint returns at once.
            Initialize();
            _run = false;
        }

        private void dataGridView2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        private string GetNewValueForOtherColumn(string comboBoxValue)
        {
            // Empty input returns an empty string, an Id with no matching anomaly returns null,
            // and non-numeric text makes int.Parse throw.
            if (string.IsNullOrEmpty(comboBoxValue)) return string.Empty;

            int id = int.Parse(comboBoxValue);
            return _anomalies?.Where(x=>x.Id == id)?.FirstOrDefault()?.Stage;
        }

        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }
        private void ComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Ends the cell edit and commits it first, so the chosen value is in the hotspot
            // before the report source ends its own edit.
            dataGridView2.EndEdit();
            dataGridView2.CommitEdit(DataGridViewDataErrorContexts.Commit);
            infraredReportBindingSource.EndEdit();
        }
        private async void recordsDGV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Check if the clicked row is a valid data row
            if (e.RowIndex >= 0 && recordsDGV.Rows[e.RowIndex] is DataGridViewRow row)
            {
                 // A row index of -1 (the header) is skipped above. Cells[0] is the RefNo column,
                 // so details are looked up by reference number; a null cell value makes int.Parse
                 // throw.
                 _record = await InfraredRecord.GetRecordDetails(int.Parse(row.Cells[0].Value?.ToString()));
                
                // A null result leaves the form as it was.
                if(_record != null) { 
                    // SetRecord runs synchronously because it awaits nothing. Enabling panel3 must
                    // come after it, since its Initialize call disables the panel.
                    SetRecord(_record);
                    panel3.Enabled = true;
                }
            }
        }

        private async void SetRecord(InfraredRecord record) {
            // Clear the existing binding source, if any
            Initialize();

            // Loads every report with its hotspots and subjects, then filters them to this record
            // in memory further down.
            var reports = dbContext.InfraredReports
                .Include(r => r.Hotspots)
                .Include(r => r.Subjects)
                .ToList();
            infraredReportBindingSource.DataSource = reports;

            // Items.Contains compares with Equals, so a match needs the combo's list to hold the
            // same instance this context returns; otherwise customer and address stay empty.
            var customer = dbContext.Customers .FirstOrDefault(x =>x.Id == record.Customerid);

            if (customer != null && customerComboBox.Items.Contains(customer))
            {
                customerComboBox.SelectedItem = customer;
                customerAddressText.Text = customer.Address;
            }

            refNoText.Text = record.Refno.ToString();
            refDatePicker.Value = record.Refdate;


            // The as-cast gives back the list set just above; the fallback applies only if the
            // DataSource is not a List.
            var recs = infraredReportBindingSource.DataSource as List<InfraredReport> ?? new List<InfraredReport>();
            
            if (recs != null)
            {
                recs = recs.Where(x => x.InfraredId == record.Id).ToList();
            }

            // Guarantees at least one report, so the controls have a current item and the position
            // reset below never targets -1. The blank report has Id 0 and is not added to
            // dbContext here.
            if (recs.Count == 0)
            {
                var report = new InfraredReport();
                report.InfraredId = record.Id;
                recs.Add(report);
            }

            // DataMember "" binds to the list itself. Handlers are attached to this new source
            // each time, so they never stack up.
            infraredReportBindingSource = new BindingSource(recs, "");

            infraredReportBindingSource.PositionChanged += InfraredReportBindingSource_PositionChanged;
            infraredReportBindingSource.CurrentChanged += InfraredReportBindingSource_CurrentChanged;

            var currentReport = infraredReportBindingSource.Current as InfraredReport;

            if (currentReport!=null) {
                // Entry only reads the state; for the blank report made above it prints Detached.
                var state = dbContext.Entry(currentReport).State;
                Console.WriteLine(state);
            }

            // Bind data
            BindTextBox(reportNoText, infraredReportBindingSource, nameof(InfraredReport.Id));
            // BeforeDate, AfterDate and the other fields go through plain bindings with formatting
            // off; reportNoText shows the report's Id, which is 0 for an unsaved report.
            BindTextBox(beforeText, infraredReportBindingSource, nameof(InfraredReport.BeforeDate));
            BindTextBox(afterText, infraredReportBindingSource, nameof(InfraredReport.AfterDate));
            BindTextBox(previousText, infraredReportBindingSource, nameof(InfraredReport.PreviousScanDate));
            BindTextBox(equipText, infraredReportBindingSource, nameof(InfraredReport.Equipment));
            BindTextBox(locationText, infraredReportBindingSource, nameof(InfraredReport.Location));
            BindTextBox(compText, infraredReportBindingSource, nameof(InfraredReport.Component));
            BindTextBox(evalText, infraredReportBindingSource, nameof(InfraredReport.Evaluation));
            BindTextBox(recoText, infraredReportBindingSource, nameof(InfraredReport.Recommendation));
            BindTextBox(actionText, infraredReportBindingSource, nameof(InfraredReport.ActionTaken));
            BindTextBox(byText, infraredReportBindingSource, nameof(InfraredReport.CorrectionBy));
            BindTextBox(dateText, infraredReportBindingSource, nameof(InfraredReport.CorrectionDate));
            BindTextBox(witnessText, infraredReportBindingSource, nameof(InfraredReport.WitnessedBy));
            
            thermoImage.DataBindings.Clear();
            thermoImage.Image = null;
            // With formatting enabled, the binding converts the stored byte[] into an Image, and a
            // null array shows no image.
            thermoImage.DataBindings.Add("Image", infraredReportBindingSource, nameof(InfraredReport.ImageA),true);

            refImage.DataBindings.Clear();
            refImage.Image = null;
            refImage.DataBindings.Add("Image", infraredReportBindingSource, nameof(InfraredReport.ImageB),true);
            
            dataGridView2.DataBindings.Clear();
            dataGridView2.AutoGenerateColumns = false;
            // A child source with DataMember Hotspots follows the parent's Current, so the grid
            // swaps rows whenever the navigator moves.
            dataGridView2.DataSource = new BindingSource { DataSource = infraredReportBindingSource, DataMember = nameof(InfraredReport.Hotspots) };
            dataGridView2.ReadOnly = false;

            dataGridView3.DataBindings.Clear();
            dataGridView3.AutoGenerateColumns = false;
            dataGridView3.DataSource = new BindingSource { DataSource = infraredReportBindingSource, DataMember = nameof(InfraredReport.Subjects) };

            // Moving to the last report and back to the first makes PositionChanged and
            // CurrentChanged fire for the first report when there are several. With a single
            // report both values are 0, so the position does not move and the combo is loaded
            // directly.
            infraredReportBindingSource.Position = ((List<InfraredReport>)infraredReportBindingSource.DataSource).Count() - 1;
            infraredReportBindingSource.Position = 0;
            if (infraredReportBindingSource.Count == 1)
                InfraredReportBindingSource_PositionChanged(infraredReportBindingSource, EventArgs.Empty);

            infraredReportBindingSource.BindingComplete += InfraredReportBindingSource_BindingComplete;

            // Bind the BindingNavigator to the detailed binding source
            reportBindingNavigator.BindingSource = infraredReportBindingSource;

            // The navigator persists across SetRecord calls; removing before adding keeps exactly
            // one subscription.
            reportBindingNavigator.ItemClicked -= ReportBindingNavigator_ItemClicked;
            reportBindingNavigator.ItemClicked += ReportBindingNavigator_ItemClicked;
        }

        private void InfraredReportBindingSource_PositionChanged1(object sender, EventArgs e)
        {
            if (infraredReportBindingSource.Current != null)
            {

                // dynamic resolves UserId at run time; a null value makes the int cast throw.
                var userId = (int)((dynamic)infraredReportBindingSource.Current).UserId;

                // Find the corresponding item in 'inspectorCombo'
                var inspector = inspectorCombo.FindStringExact(userId.ToString());

                // Set the 'inspectorCombo' SelectedItem to the corresponding item
                if (inspector != -1)
                {
                    inspectorCombo.SelectedIndex = inspector;
                }
            }
        }

        private void InfraredReportBindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
        }

        private Image ByteArrayToImage(byte[] byteArrayIn)
        {
            using (var ms = new MemoryStream(byteArrayIn))
            {
                return Image.FromStream(ms);
            }
        }

        private void InfraredReportBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Ends an open hotspot edit before the grid takes the next report's rows; Mono would commit it there.
            dataGridView2.EndEdit();
            var record = infraredReportBindingSource?.Current as InfraredReport;
            // Only stored reports (Id ≠ 0) are marked Modified, which makes the next save write
            // all their columns; the blank unsaved report is left out.
            if (record != null && record.Id != 0)
            {
                dbContext.Entry(record).State = EntityState.Modified;
            }
        }

        private void ReportBindingNavigator_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The save item is matched by name; other navigator items keep their default
            // behaviour.
            if (e.ClickedItem.Name == "naviSaveBtn")
            {
                dbContext.SaveChanges();
            }
        }

        private void InfraredReportBindingSource_PositionChanged(object sender, EventArgs e)
        {
            if (infraredReportBindingSource.Current != null)
            {
                // Get the inspector id from the current record
                var inspectedById = ((dynamic)infraredReportBindingSource.Current).InspectedBy;

                // Check if inspectedById is not null
                if (inspectedById != null)
                {
                    // The dynamic value is unboxed to int only after the null check.
                    int userId = (int)inspectedById;

                    // Fetch user details based on the UserId
                    var user = dbContext.Users.Where(x => x.Id == userId).FirstOrDefault();

                    // Find the corresponding item in 'inspectorCombo'
                    var inspector = inspectorCombo.FindStringExact(user.Fullname);

                    // Set the 'inspectorCombo' SelectedItem to the corresponding item
                    if (inspector != -1)
                    {
                        // Setting SelectedIndex raises inspectorCombo_SelectedIndexChanged, which
                        // writes InspectedBy back and saves, so moving between reports also saves.
                        // A report with no inspector, or a name not found (FindStringExact ignores
                        // case), leaves the previous selection showing.
                        inspectorCombo.SelectedIndex = inspector;
                    }
                }
            }
        }

        private void BindTextBox(Control textbox, BindingSource bindingSource, string property)
        {
            // Binding the same property twice throws, so the old binding is removed first; the
            // text is emptied so no stale value shows.
            textbox.DataBindings.Clear();
            textbox.Text = string.Empty;
            textbox.DataBindings.Add("Text", bindingSource, property);
        }

        private void dataGridView2_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
        }

        /// <summary>
        /// Saves everything the context has pending: added reports, reports marked Modified, and
        /// grid edits to tracked hotspots and subjects.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Save changes to the database
                dbContext.SaveChanges();

                MessageBox.Show("Changes saved successfully.");
            }
            catch (DbUpdateException dbEx)
            {
                // Handle database-related update exceptions
                MessageBox.Show($"Database update error: {dbEx.Message}");
            }
            catch (Exception ex)
            {
                // Handle other exceptions
                MessageBox.Show($"Error: {ex.Message}");
            }
        }

        private void reportNoText_TextChanged(object sender, EventArgs e)
        {

        }

        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void clearBtn_Click(object sender, EventArgs e)
        {
            Initialize();
        }

        private void addReportBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Makes one PDF per report of the selected record. A null _record or any print
                // failure lands in the catch, and reports already printed stay printed.
                foreach (var report in _record.Reports.ToList()) {
                    var doc = new PDF(_record, report);
                    doc.Print();
                }
                MessageBox.Show("Download Complete!");
            }
            catch (Exception)
            {
                MessageBox.Show("Download Encountered an issue!");
            }
        }

        // Call this method when the selected image changes
        private void OnPictureBoxImageChanged(PictureBox pictureBox)
        {
            // Both boxes are written whichever one changed, so the current report always receives
            // the pair shown.
            if (infraredReportBindingSource != null)
            {
                var record = infraredReportBindingSource?.Current as InfraredReport;
                if (record != null)
                {
                    UpdateReportImage(record,thermoImage, refImage);
                    dbContext.Entry(record).State = EntityState.Modified;
                }
            }
        }

        // Method to update the database with the current image
        private void UpdateReportImage(InfraredReport report, PictureBox picA, PictureBox picB)
        {
            // Does nothing for a null report. SaveChanges commits every pending change in the
            // context, not only the images.
            if (report != null)
            {
                // Convert Image to byte array
                report.ImageA = ImageToByteArray(picA);
                report.ImageB = ImageToByteArray(picB);

                dbContext.SaveChanges(); // Commit changes to the database
            }
        }

        /// <summary>
        /// Always encodes as PNG whatever the source format; an empty box gives null, which clears
        /// the stored column.
        /// </summary>
        public byte[] ImageToByteArray(PictureBox pictureBox)
        {
            if (pictureBox.Image == null)
            {
                return null;
            }

            using (MemoryStream stream = new MemoryStream())
            {
                pictureBox.Image.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        private void inspectorCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (infraredReportBindingSource != null)
            {
                var report = infraredReportBindingSource?.Current as InfraredReport;
                if (report != null)
                {
                    // Every selection change writes to the database at once. That includes changes
                    // made in code, such as the position handler or ClearForm setting
                    // SelectedIndex. A report not stored yet keeps its state.
                    report.InspectedBy = int.Parse(inspectorCombo.SelectedValue.ToString()) ;
                    if (report.Id != 0)
                        dbContext.Entry(report).State = EntityState.Modified;    
                    // This also commits every other pending change tracked by dbContext.
                    dbContext.SaveChanges();
                }
            }
        }
    }
}
