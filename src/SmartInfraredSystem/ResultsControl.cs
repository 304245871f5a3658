/*
 * Browses infrared inspection records and edits the reports attached to the selected one, for a
 * single ReportType. The left grid lists records. Clicking a row, or calling InitialSetRecord for
 * a record handed to LoadData, fetches its details through IReportService, and SetRecord then
 * binds that record's reports through a BindingSource to text boxes, two picture boxes and the
 * hotspot and subject grids. Date, combo, image and hotspot edits write into entities tracked by
 * one shared EF Core context, and many of them save at once. The Save button renumbers reports,
 * rebuilds summaries and stores approval status. LoadData must run before a record is set, because
 * it stores _type and creates the date pickers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using MelvinorDB;
using Melvinor.Services.Interfaces;
using Melvinor.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;

namespace SmartInfraredSystem
{
    public class ResultsControl : UserControl
    {
        /// <summary>
        /// The last pasted image after resizing; HandlePasteImage is the only place that assigns
        /// it.
        /// </summary>
        private Image originalImage;
        /// <summary>
        /// Target of zooming and pasting. It is set by the track bars, by mouse-enter on an image
        /// or its panel, and by clicking an image, and it is null until one of these happens.
        /// </summary>
        private PictureBox selectedPictureBox;
        /// <summary>
        /// Mouse position inside the picture box at the moment the left button went down; it is the
        /// grab point for panning.
        /// </summary>
        private Point lastLocation;
        /// <summary>
        /// True between a left-button press and its release on an image, so that only those moves
        /// pan the panel.
        /// </summary>
        private bool mouseDown;
        private TaskCompletionSource<bool> loadedTaskCompletionSource;
        /// <summary>
        /// Read by GetNewValueForOtherColumn; while it is null, that lookup yields null through the
        /// null-conditional operators.
        /// </summary>
        private List<InfraredAnomaly> _anomalies;
        /// <summary>
        /// One context shared by every handler. Everything it loads is tracked, so a SaveChanges
        /// call in any handler also writes pending edits made by other handlers.
        /// </summary>
        private melvinordbContext _dbContext;
        /// <summary>
        /// Records from InfraredRecord.GetRecords shown in recordsDGV; the search box replaces the
        /// grid's source without changing this list.
        /// </summary>
        private List<InfraredRecord> _records;
        private List<Customer> _customers;
        /// <summary>
        /// Zoom percentage copied from a track bar; both bars range from 100 to 500.
        /// </summary>
        private int zoomLevel = 100;
        /// <summary>
        /// The selected record with the details loaded from the service. It is null until a record
        /// is loaded, and the methods that read _record.Id expect it to be set.
        /// </summary>
        private InfraredRecord _record;
        /// <summary>
        /// The date text box clicked last. It decides which picker's value is copied in CloseUp and
        /// which report date Textbox_TextChanged writes.
        /// </summary>
        private TextBox activeTextBox;
        /// <summary>
        /// Picker shared by the before and after date boxes; it sits in panel10 beside them.
        /// </summary>
        private DateTimePicker dateTimePicker;
        /// <summary>
        /// Picker for previousText; it sits in panel11 beside that box.
        /// </summary>
        private DateTimePicker dateTimePicker1;
        /// <summary>
        /// Picker for dateText; it sits directly on tabPage2 beside that box.
        /// </summary>
        private DateTimePicker dateTimePickerAction;
        /// <summary>
        /// Report type given to LoadData. It filters which reports are shown and which status entry
        /// applies, and it is the type stored with new reports.
        /// </summary>
        private ReportType _type;
        /// <summary>
        /// Initialize and SetRecord replace this instance. Handlers read Current from whichever
        /// instance the field holds when they run.
        /// </summary>
        private BindingSource infraredReportBindingSource = new BindingSource();
        /// <summary>
        /// Hosting form, set by SetParent.
        /// </summary>
        private Form1 ParentForm;

        /// <summary>
        /// Status of the current record for _type, as derived by UpdateStatus; SaveRecordStatus
        /// reads it so that an approved report stays approved.
        /// </summary>
        public ReportStatus CurrentStatus { get; set; }

        public IReportService _reportServices;
        public IServiceProvider _serviceProvider;

        /// <summary>
        /// Record passed to LoadData and loaded later by InitialSetRecord.
        /// </summary>
        private InfraredRecord _initialRecord;
        /// <summary>
        /// Lets EntryControl_Paint run Initialize on the first paint and skip every paint after
        /// that.
        /// </summary>
        private bool _run = true;

        /// <summary>
        /// The header decorator and the grid helpers run after InitializeComponent, because the
        /// grids exist only from that point.
        /// </summary>
        public ResultsControl(IReportService reportService, melvinordbContext dbContext, IServiceProvider serviceProvider)
        {
            InitializeComponent();
            new StackedHeader.StackedHeaderDecorator(dataGridView2);
            MonoDataGridView.Mend(dataGridView2);
            MonoDataGridView.Mend(dataGridView3);

            _reportServices = reportService;
            _dbContext = dbContext;
            _serviceProvider = serviceProvider;
        }

        public void SetParent(Form1 mainForm)
        {
            // The Title assignment affects the host form.
            this.ParentForm = mainForm;
            this.ParentForm.Title = "Report";
        }

        /// <summary>
        /// Resets the form, then creates three hidden date pickers. Each picker goes into the same
        /// container as the text boxes it serves, so TextBoxDate_Click can lay it over a box using
        /// that box's Location. A later call to LoadData creates and adds three new pickers.
        /// </summary>
        public void LoadData(ReportType type, InfraredRecord record = null)
        {
            this.Dock = DockStyle.Fill;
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

            this.tabPage2.Controls.Add(dateTimePickerAction);
            // Mono's DateTimePicker never raises CloseUp, and its calendar draws no day numbers at the
            // default 8.25 pt: the calendar's own DateSelected stands in, at 8 pt.
            if (Type.GetType("Mono.Runtime") != null)
            {
                foreach (var picker in new[] { this.dateTimePicker, this.dateTimePicker1, this.dateTimePickerAction })
                {
                    picker.CalendarFont = new Font(picker.CalendarFont.FontFamily, 8F);
                    ((MonthCalendar)typeof(DateTimePicker).GetField("month_calendar", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(picker)).DateSelected += (sender, e) => DateTimePicker_CloseUp(picker, e);
                }
            }

            // Stored after Initialize; SetRecord and the status lookups read it.
            _type = type;

            // A null argument keeps any record stored by an earlier call.
            if (record != null)
                _initialRecord = record;
        }

        /// <summary>
        /// Loads _initialRecord, if there is one, the same way a grid click loads a record. This
        /// path does not set panel3.Enabled, so the panel keeps the state that Initialize inside
        /// SetRecord gave it. The method is async void, so callers cannot await it.
        /// </summary>
        public async void InitialSetRecord()
        {
            //there is initial record then fetch it
            if (this._initialRecord != null)
            {
                // The details are looked up by the reference number, the same value
                // recordsDGV_CellClick reads from the grid's first column.
                var data = await _reportServices.GetRecordDetails((_initialRecord?.Refno).Value);

                if (data.Success)
                {
                    // SetRecord's UpdateStatus reads _record, so the field must be assigned before
                    // the call.
                    _record = data.Data;
                    this.SetRecord(_record);

                    // Only the first status entry whose Type equals _type counts; entries for
                    // other report types are ignored.
                    var status = _record.RecordStatus.Where(x => x.Type == this._type).FirstOrDefault();

                    if (status != null)
                        this.button2.SetEnabledIfApproved(status.Status);
                }
            }

        }

        /// <summary>
        /// Deletes the binding source's current report after the user confirms. Remove marks the
        /// tracked entity Deleted, and SaveChanges sends the delete immediately. An empty source
        /// has no Current, and then nothing is removed.
        /// </summary>
        private void InfraredReportBindingSource_Click(object sender, EventArgs e)
        {

           var result = MessageBox.Show("Are you sure you want to delete this record?",
                                          "Confirm Deletion",
                                          MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                // Retrieve the current record
                InfraredReport currentRecord = (InfraredReport)infraredReportBindingSource.Current;

                if (currentRecord != null)
                {
                    // Remove the record from the data context
                    _dbContext.InfraredReports.Remove(currentRecord);

                    // Save changes to the database
                    _dbContext.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Supplies the row that the binding source adds. The new report is linked to _record and
        /// _type and saved at once so it receives a database Id. Then every report of this record
        /// is renumbered within its own ReportType.
        /// </summary>
        private void InfraredReportBindingSource_AddingNew(object sender, AddingNewEventArgs e)
        {
            var newItem = new InfraredReport()
            {
                InfraredId = _record.Id,
                Type = _type
            };

            this._dbContext.InfraredReports.Add(newItem);
            e.NewObject = newItem;

            // Saving before renumbering lets the queries below find the new row.
            this._dbContext.SaveChanges();

            // ReportNo restarts at 1 for each report type, in the order the database returns the
            // rows. For example, two reports of one type and three of another are numbered 1, 2
            // and 1, 2, 3.
            int counter = 1;

            foreach (ReportType reportType in Enum.GetValues(typeof(ReportType)))
            {
                var ids = this._dbContext.InfraredReports
               .Where(x => x.InfraredId == _record.Id && x.Type == reportType)
               .ToList();

                foreach (var dr in ids)
                {
                    dr.ReportNo = counter++;
                }
                this._dbContext.SaveChanges();

                counter = 1;
            }
        }

        /// <summary>
        /// Reads records and customers from the database on the calling thread, then switches to
        /// the UI thread with Invoke to bind the grid. Invoke needs the control's handle to exist.
        /// </summary>
        private void BindData()
        {
            var records = _dbContext.InfraredRecords.ToList();
            List<Customer> customers = _dbContext.Customers.ToList();

            this.Invoke(new MethodInvoker(() =>
            {
                recordsDGV.AutoGenerateColumns = false;
                recordsDGV.DataSource = records;
                RefNoCol.DataPropertyName = "RefNo";
                DateCol.DataPropertyName = "RefDate";
                this.SetInitialReference();
            }));
        }

        /// <summary>
        /// Resets the editing area to a blank state and reloads the record list and the user
        /// combos. It sets panel3.Enabled to false, and only a record click sets it back to true.
        /// SetRecord calls this method first, so every record load starts from the same clean
        /// state.
        /// </summary>
        public void Initialize()
        {
            this.ClearForm(this.panel2);
            this.ClearForm(this.panel3);
            // The field is initialised at declaration, so this branch runs unless the field has
            // been set to null elsewhere.
            if (this.infraredReportBindingSource != null)
            {
                this.infraredReportBindingSource.Clear();
                // A fresh source, because Mono's listeners of the old one fail when SetRecord refills it.
                this.infraredReportBindingSource = new BindingSource();
            }

            // Unbinding the grids here keeps them from following the old binding source.
            this.dataGridView2.DataSource = null;
            this.dataGridView3.DataSource = null;
            this.refImage.Image = null;
            this.thermoImage.Image = null;

            // Shows the next free reference number while no record is selected.
            this.SetInitialReference();
            this.panel3.Enabled = false;

            // Loaded through a static helper on the entity rather than through _dbContext.
            _records = InfraredRecord.GetRecords();
            recordsDGV.AutoGenerateColumns = false;
            recordsDGV.DataSource = _records;
            RefNoCol.DataPropertyName = "RefNo";
            DateCol.DataPropertyName = "RefDate";

            // Loads every user-role pair together with its User and Role, so the role filters
            // below run in memory.
            var roleUsers = _dbContext.UserRoles
                .Include(up => up.User)
                .Include(up => up.Role)
                .ToList();

            // Role names are matched exactly and case-sensitively.
            var assistants = roleUsers.Where(x => x.Role.Name.Equals("Assistant Thermographer")).Select(ur => new
            {
                Id = ur.User.Id,
                Fullname = ur.User.Fullname,
                UserName = ur.Role.Name
            }).ToList();

            // The blank entry with Id 0 at index 0 stands for nobody. Insert compiles because
            // anonymous types with the same property names, types and order in one assembly are
            // the same type.
            assistants.Insert(0, new
            {
                Id = 0,
                Fullname = "",
                UserName = ""
            });

            var reviewers = roleUsers.Where(x => x.Role.Name.Equals("Reviewer / Technical Staff")).Select(ur => new
            {
                Id = ur.User.Id,
                Fullname = ur.User.Fullname,
                UserName = ur.Role.Name
            }).ToList();

            reviewers.Insert(0, new
            {
                Id = 0,
                Fullname = "",
                UserName = ""
            });

            var approvers = roleUsers.Where(x => x.Role.Name.Equals("Certified Thermographer - 1")).Select(ur => new
            {
                Id = ur.User.Id,
                Fullname = ur.User.Fullname,
                UserName = ur.Role.Name
            }).FirstOrDefault();

            // Assigning DataSource moves the selection and raises SelectedIndexChanged. The
            // binding source is new and empty at this point, so the handler finds no Current and
            // writes nothing.
            this.inspectorCombo2.DataSource = assistants;
            this.inspectorCombo2.DisplayMember = "Fullname";
            this.inspectorCombo2.ValueMember = "Id";

            this.reviewerCombo.DataSource = reviewers;
            this.reviewerCombo.DisplayMember = "Fullname";
            this.reviewerCombo.ValueMember = "Id";

            // No row looks selected until the user clicks one.
            this.recordsDGV.ClearSelection();
        }

        /// <summary>
        /// Returns every report in the table, with no filter by record or type.
        /// </summary>
        private async Task<List<InfraredReport>> LoadReports()
        {
            return await _dbContext.InfraredReports.ToListAsync();
        }
        /// <summary>
        /// The body contains no await, so it runs synchronously despite the async modifier.
        /// </summary>
        private async void SetInitialReference()
        {
           this.refNoText.Text = InfraredRecord.GetNewRefNo();
        }

        /// <summary>
        /// Blanks text boxes, images and combo selections. It recurses only into Panel children,
        /// TableLayoutPanel included, so it does not reach controls inside the TabControl.
        /// SetRecord blanks those when it rebinds them. Check boxes and date pickers are left
        /// unchanged.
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
                    ClearForm(control);
                }
            }
        }
        /// <summary>
        /// Returns every customer, unfiltered.
        /// </summary>
        private async Task<List<Customer>> LoadCustomer()
        {
            return await _dbContext.Customers.ToListAsync();
        }

        /// <summary>
        /// Zooms one image. The thermographic box is the default, and the box is switched to the
        /// reference image only when the sender is named refTrackBar. StretchImage makes the bitmap
        /// fill the new size.
        /// </summary>
        private void TrackBar_ValueChanged(object sender, EventArgs e)
        {
            TrackBar trackBar = (TrackBar)sender;
            selectedPictureBox = thermoImage;

            if (trackBar.Name == "refTrackBar")
                this.selectedPictureBox = refImage;

            this.selectedPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            zoomLevel = trackBar.Value;

            // The new size is the image size scaled by the percentage. For example, a 400×300
            // image at 250 becomes 1000×750. With no image, the box becomes 0×0.
            int width = (int)((this.selectedPictureBox.Image?.Width ?? 0) * zoomLevel / 100.0);
            int height = (int)((this.selectedPictureBox.Image?.Height ?? 0) * zoomLevel / 100.0);

            this.selectedPictureBox.Size = new Size(width, height);

            // Clamping uses this control's ClientSize, not that of the image's own panel.
            ClampPictureBoxLocation();
        }

        /// <summary>
        /// X and Y always end at or below 0, and no further left or up than the part of a box
        /// larger than this control that overhangs it. A smaller box is pinned to 0.
        /// </summary>
        private void ClampPictureBoxLocation()
        {
            // Worked example: a client width of 1278 and a box 2000 wide give maxX = -722. An X of
            // -900 becomes Max(-900, -722) = -722, and Min(-722, 0) keeps -722. A box 1000 wide
            // gives maxX = 278, so X ends at 0.
            int maxX = this.ClientSize.Width - this.selectedPictureBox.Width;
            int maxY = this.ClientSize.Height - this.selectedPictureBox.Height;

            this.selectedPictureBox.Location = new Point(
                Math.Min(Math.Max(this.selectedPictureBox.Location.X, maxX), 0),
                Math.Min(Math.Max(this.selectedPictureBox.Location.Y, maxY), 0));
        }

        /// <summary>
        /// Pastes a clipboard image into the selected picture box, scaled to 98% of its panel's
        /// width with the aspect ratio kept. The result becomes the current report's image, and it
        /// is saved at once through OnPictureBoxImageChanged. A false return tells ProcessCmdKey
        /// that the key was not handled.
        /// </summary>
        bool HandlePasteImage()
        {
            // Enabled is false when the box or any of its parents is disabled, which is the case
            // when UpdateStatus locks an approved report. This check runs before the clipboard
            // check, so Ctrl+V shows the message while no enabled image is selected, even when the
            // clipboard holds text.
            if (this.selectedPictureBox == null || !this.selectedPictureBox.Enabled)
            {
                System.Windows.Forms.MessageBox.Show("This image might be locked.");
                return false;
            }

            var parentPanel = this.selectedPictureBox?.Parent as Panel;

            // Without an image, the false result lets Ctrl+V reach the focused control as ordinary
            // input, such as a text paste.
            if (!Clipboard.ContainsImage())
            {
                return false;
            }

            this.selectedPictureBox.Width = 10;
            this.selectedPictureBox.Height = 10;

            Image img = Clipboard.GetImage();

            // Example: a panel 423 wide gives 423 − 8.46 = 414.54, which rounds to 415.
            int panelWidth = (int)System.Math.Round(parentPanel.ClientSize.Width - (parentPanel.ClientSize.Width * 0.02));

            var aspectRatio = (double)img.Width / img.Height;

            // Continuing the example, an 800×600 image has a ratio of 1.333, so 415 / 1.333 gives
            // a height of 311.
            var newHeight = (int)(panelWidth / aspectRatio);
            img = ResizeImage(img, panelWidth, newHeight);

            this.selectedPictureBox.Image = img;
            this.originalImage = this.selectedPictureBox.Image;
            this.selectedPictureBox.Size = new System.Drawing.Size(img.Width, img.Height);
            // Both picture boxes are written to the report and saved there.
            this.OnPictureBoxImageChanged(this.selectedPictureBox);

            return true;
        }

        /// <summary>
        /// Ctrl+V is caught here, so pasting works wherever focus lies inside the control. Only the
        /// exact Ctrl+V combination is caught; other keys go to the base class. An exception is
        /// shown to the user and reported as not handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (keyData == (Keys.Control | Keys.V))
                {
                    // The key arrives on the UI thread, so the Invoke branch covers only a call
                    // from another thread.
                    if (InvokeRequired)
                    {
                        bool result = false;
                        Invoke(new MethodInvoker(() =>
                        {
                            result = HandlePasteImage();
                        }));
                        return result;
                    }
                    else
                    {
                        return HandlePasteImage();
                    }
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Draws the source onto a new bitmap of exactly width × height with bicubic sampling. It
        /// does not keep the aspect ratio itself, because HandlePasteImage computes the height for
        /// it. The caller owns the returned bitmap, and the source is not disposed here.
        /// </summary>
        public static Image ResizeImage(Image originalImage, int width, int height)
        {
            Bitmap resizedImage = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(resizedImage))
            {
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                graphics.DrawImage(originalImage, 0, 0, width, height);
            }
            return resizedImage;
        }

        /// <summary>
        /// Hovering an image panel makes the first picture box inside it the paste target and
        /// highlights the panel.
        /// </summary>
        private void Panel_MouseEnter(object sender, EventArgs e)
        {
            if (sender is Panel)
            {
                var panel = (Panel)sender;
                this.selectedPictureBox = panel?.Controls?.OfType<PictureBox>().FirstOrDefault();

                panel.BackColor = Color.LightBlue;
            }
        }

        private void Panel_MouseLeave(object sender, EventArgs e)
        {
            if (sender is Panel)
            {
                var panel = (Panel)sender;

                panel.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Only the left button starts a drag; other buttons leave mouseDown unchanged.
        /// </summary>
        private void PictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseDown = true;
                lastLocation = e.Location;
            }
        }

        /// <summary>
        /// Pans the image's scrolling panel by the mouse movement. The AutoScrollPosition getter
        /// returns negative offsets and the setter takes positive ones, hence the negation. For
        /// example, reading (−50, −20) while dragging 10 to the right sets (40, 20). lastLocation
        /// is not updated: scrolling moves the box under the cursor, so the delta is measured again
        /// from the original grab point.
        /// </summary>
        private void PictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                int dx = e.Location.X - lastLocation.X;
                int dy = e.Location.Y - lastLocation.Y;

                var panel = ((PictureBox)sender).Parent as Panel;
                panel.AutoScrollPosition = new Point(-panel.AutoScrollPosition.X - dx, -panel.AutoScrollPosition.Y - dy);
            }
        }

        /// <summary>
        /// Releasing the left button ends panning.
        /// </summary>
        private void PictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseDown = false;
            }
        }

        /// <summary>
        /// Focuses this control after a click on an image panel, so the next Ctrl+V is handled by
        /// this control's ProcessCmdKey.
        /// </summary>
        private void Panel_Click(object sender, EventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// Runs Initialize once, on the first paint, and never again.
        /// </summary>
        private void EntryControl_Paint(object sender, PaintEventArgs e)
        {
            if (!_run)
                return;

            this.Initialize();
            _run = false;

        }

        /// <summary>
        /// Handles edits in the hotspot grid, whose column indexes are fixed: 2 is temperature, 3
        /// is ambient, 4 is the difference, 6 is stage, 7 is the hidden AnomalyId and 8 is the
        /// category label. The cell writes below raise this event again, and those repeat calls
        /// fall through to the last branch. None of the branches saves anything; Save or the
        /// navigator's save button does that.
        /// </summary>
        private async void dataGridView2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A new AnomalyId, from this method or from a committed edit, refreshes the Stage
                // cell from the anomaly table. A null or non-numeric value throws, and the catch
                // shows the error.
                if (e.ColumnIndex == 7 && e.RowIndex >= 0)
                {
                    string selectedValue = dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    var id = int.Parse(selectedValue);
                    var anomalyNew = this._dbContext.InfraredAnomalies.Where(x => x.Id == id).FirstOrDefault();

                    dataGridView2.Rows[e.RowIndex].Cells[6].Value = anomalyNew.Stage;
                    
                    return;
                }

                if (e.ColumnIndex == 3 || e.ColumnIndex == 2)
                {
                    if (e.RowIndex >= 0)
                    {
                        var ColA = dataGridView2.Rows[e.RowIndex].Cells[2].Value?.ToString();
                        var ColB = dataGridView2.Rows[e.RowIndex].Cells[3].Value?.ToString();

                        double a = 0, b = 0;
                        // Both cells must hold text. A value that fails to parse counts as 0,
                        // because TryParse leaves the variable at 0. For example, 65.5 and 30 give
                        // 35.5 in the difference cell.
                        if (!string.IsNullOrEmpty(ColA) && !string.IsNullOrEmpty(ColB))
                        {
                            double.TryParse(ColA, out a);
                            double.TryParse(ColB, out b);

                            var result = a - b;

                            dataGridView2.Rows[e.RowIndex].Cells[4].Value = result.ToString();
                            // The service picks the anomaly that matches the temperature
                            // difference. Its Id goes into column 7, and that write runs the
                            // column-7 branch again.
                            var anomaly = await _reportServices.GetAnomalyAsync(result);
                            dataGridView2.Rows[e.RowIndex].Cells[6].Value = anomaly.Stage;
                            dataGridView2.Rows[e.RowIndex].Cells[7].Value = anomaly.Id;
                            dataGridView2.Rows[e.RowIndex].Cells[8].Value = anomaly.Label;

                            return;
                        }

                        return;
                    }
                }

                // Any other column marks the current report Modified. Hotspots that are not yet
                // saved, those with Id 0, get the report's Id and are added to the context, so the
                // next SaveChanges inserts them.
                InfraredReport model = (InfraredReport)infraredReportBindingSource?.Current;

                if (model != null)
                {
                    foreach (var hs in model.Hotspots)
                    {
                        if (hs.ReportId == null)
                        {
                            hs.ReportId = model.Id;
                        }

                        if (hs.Id == 0)
                        {
                            _dbContext.InfraredHotspots.Add(hs);
                        }
                    }

                    _dbContext.Entry(model).State = EntityState.Modified;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }
        /// <summary>
        /// Returns the stage of the anomaly whose Id is in the text. Empty input gives an empty
        /// string, an unknown Id gives null, and non-numeric text throws.
        /// </summary>
        private string GetNewValueForOtherColumn(string comboBoxValue)
        {
            // Logic to determine the new value for the other column based on comboBoxValue
            if (string.IsNullOrEmpty(comboBoxValue))
            {
                return string.Empty;
            }
            var id = int.Parse(comboBoxValue);

            return this._anomalies?.Where(x => x.Id == id).FirstOrDefault()?.Stage;
        }
        /// <summary>
        /// Pushes a committed combo choice through: the grid edit ends first, then the grid commits
        /// the cell, then the binding source commits the current item.
        /// </summary>
        private void ComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.dataGridView2.EndEdit();
            this.dataGridView2.CommitEdit(DataGridViewDataErrorContexts.Commit);
            this.infraredReportBindingSource.EndEdit();
        }

        /// <summary>
        /// Loads the clicked record. The header row (−1) is ignored, and the first cell holds the
        /// reference number that is passed to GetRecordDetails. After SetRecord, the PDF button
        /// starts disabled and the editing panel is enabled. The button is re-enabled only through
        /// SetEnabledIfApproved.
        /// </summary>
        private async void recordsDGV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
           
            if (e.RowIndex < 0)
                return;

            var row = recordsDGV.Rows[e.RowIndex];

            if (row == null)
                return;

            // A null first cell turns into a null string, and int.Parse throws on it.
            var data = await _reportServices.GetRecordDetails(int.Parse(row.Cells[0].Value?.ToString()));

            if (data.Success)
            {
                this._record = data?.Data;

                if (_record != null)
                {
                    this.SetRecord(_record);

                    this.button2.Enabled = false;
                    this.panel3.Enabled = true;

                    var status = _record.RecordStatus.Where(x => x.Type == this._type).FirstOrDefault();
                    if (status != null)
                        this.button2.SetEnabledIfApproved(status.Status);
                }
            }
        }

        /// <summary>
        /// Sets CurrentStatus and the editing lock from _record's status for _type, not from
        /// SetRecord's parameter, so callers must assign _record first. Everything is unlocked
        /// first. If a status exists, Set or Approved ticks the approval box, and Approved locks
        /// every editor and the box itself.
        /// </summary>
        private void UpdateStatus()
        {
            var status = _record.RecordStatus.Where(x => x.Type == this._type).FirstOrDefault();

            EnableControls(this.tabPage1, enable:true);
            EnableControls(this.tabPage2, enable: true);
            EnableControls(this.tableLayoutPanel2, enable: true);

            if (status != null)
            {
                CurrentStatus = status.Status;
                this.approvalCheckbox.Checked = this.CurrentStatus == ReportStatus.Set || this.CurrentStatus == ReportStatus.Approved;
                var enabled = CurrentStatus != ReportStatus.Approved;

                this.approvalCheckbox.Enabled = enabled;
                EnableControls(this.tabPage1, enable:enabled);
                EnableControls(this.tabPage2, enable: enabled);
                EnableControls(this.tableLayoutPanel2, enable: enabled);
            }
            else
            {
                // With no status entry, the record counts as not approved and stays editable.
                CurrentStatus = ReportStatus.NotApproved;
                this.approvalCheckbox.Checked = false;
                this.approvalCheckbox.Enabled = true;
            }
        }

        /// <summary>
        /// Visits direct children only. Text boxes become read-only rather than disabled, so their
        /// text stays readable. Any other control type is disabled as a whole, which also disables
        /// its children. For example, tabPage1's only child is tableLayoutPanel1, so both images
        /// and their track bars lock together.
        /// </summary>
        private void EnableControls(Control container, bool enable)
        {
            foreach (Control control in container.Controls)
            {
                if (control is TextBox textBox)
                {
                    textBox.ReadOnly = !enable;
                    continue;
                }
                else if (control is ComboBox comboBox)
                {
                    comboBox.Enabled = enable;
                    continue;
                }
                else if (control is CheckBox checkBox)
                {
                    checkBox.Enabled = enable;
                    continue;
                }
                else if (control is RadioButton radioButton)
                {
                    radioButton.Enabled = enable;
                    continue;
                }
                else if (control is Button button)
                {
                    button.Enabled = enable;
                    continue;
                }
                else if (control is PictureBox picture)
                {
                    picture.Enabled = enable;
                    continue;
                }

                control.Enabled = enable;
            }
        }

        /// <summary>
        /// Loads a record into the editor. Initialize clears the form, UpdateStatus sets the lock,
        /// and then every report is loaded with its Hotspots and Subjects. The reports are narrowed
        /// to those of this record and _type, and a blank report is created and saved if none
        /// exists. A new binding source over that list drives all of the bindings below.
        /// </summary>
        public void SetRecord(InfraredRecord record)
        {
            this.Initialize();
            this.UpdateStatus();

            // This query loads the full table; the filtering happens in memory below.
            var reports = _dbContext.InfraredReports
                .Include(r => r.Hotspots)
                .Include(r => r.Subjects)
                .ToList();

            infraredReportBindingSource.DataSource = reports;

            var customer = this._dbContext.Customers.Where(x => x.Id == record.Customerid).FirstOrDefault();

            if (customer != null)
            {
                customerText.Text = customer.Name;
                customerAddressText.Text = customer.Address;
            }

            refNoText.Text = record.Refno.ToString();
            refDatePicker.Value = record.Refdate;

            // The list was assigned just above, so the cast succeeds and the fallback is not
            // needed.
            var filteredReports = infraredReportBindingSource.DataSource as List<InfraredReport> ?? new List<InfraredReport>();

            if (filteredReports != null)
            {
                filteredReports = filteredReports
                    .Where(x => x.InfraredId == record.Id && x.Type == this._type)
                    .ToList();
            }

            // From here on, filteredReports holds at least one report.
            if (filteredReports.Count == 0)
            {
                var newItem = new InfraredReport()
                {
                    InfraredId = record.Id,
                    Type = this._type
                };

                filteredReports.Add(newItem);

                this._dbContext.InfraredReports.AddRange(filteredReports);
                this._dbContext.SaveChanges();

                int counter = 1;

                foreach (ReportType reportType in Enum.GetValues(typeof(ReportType)))
                {
                    // The renumbering queries use _record.Id, so _record must already be the same
                    // record as the parameter.
                    var ids = this._dbContext.InfraredReports
                  .Where(x => x.InfraredId == _record.Id && x.Type == reportType)
                  .ToList();

                    foreach (var dr in ids)
                    {
                        dr.ReportNo = counter++;
                    }
                    this._dbContext.SaveChanges();

                    counter = 1;
                }
            }

            // Each call creates a new source. Controls bound to an earlier source are rebound
            // below.
            infraredReportBindingSource = new BindingSource(filteredReports, "");
            infraredReportBindingSource.AddingNew += InfraredReportBindingSource_AddingNew;
            infraredReportBindingSource.PositionChanged += InfraredReportBindingSource_PositionChanged;
            infraredReportBindingSource.CurrentChanged += InfraredReportBindingSource_CurrentChanged;

            var current = (InfraredReport)infraredReportBindingSource.Current;

            // Writes the current report's EF tracking state to the console.
            if (current != null)
                Console.WriteLine(this._dbContext.Entry(current).State);

            this.BindTextBox(reportNoText, infraredReportBindingSource, "ReportNo");
            this.BindTextBox(beforeText, infraredReportBindingSource, "BeforeDate");
            this.BindTextBox(afterText, infraredReportBindingSource, "AfterDate");
            this.BindTextBox(previousText, infraredReportBindingSource, "PreviousScanDate");
            this.BindTextBox(equipText, infraredReportBindingSource, "Equipment");
            this.BindTextBox(locationText, infraredReportBindingSource, "Location");
            this.BindTextBox(compText, infraredReportBindingSource, "Component");
            this.BindTextBox(evalText, infraredReportBindingSource, "Evaluation");
            this.BindTextBox(recoText, infraredReportBindingSource, "Recommendation");
            this.BindTextBox(actionText, infraredReportBindingSource, "ActionTaken");
            this.BindTextBox(byText, infraredReportBindingSource, "CorrectionBy");
            this.BindTextBox(dateText, infraredReportBindingSource, "CorrectionDate");
            this.BindTextBox(witnessText, infraredReportBindingSource, "WitnessedBy");

            this.thermoImage.DataBindings.Clear();
            this.thermoImage.Image = null;
            // With formatting turned on, the binding converts the stored image bytes to an Image
            // for display.
            this.thermoImage.DataBindings.Add("Image", infraredReportBindingSource, "ImageA", true);

            this.refImage.DataBindings.Clear();
            this.refImage.Image = null;
            this.refImage.DataBindings.Add("Image", infraredReportBindingSource, "ImageB", true);

            this.dataGridView2.DataBindings.Clear();
            this.dataGridView2.AutoGenerateColumns = false;
            // The child BindingSource follows the parent's current report, so the grid shows that
            // report's hotspots.
            this.dataGridView2.DataSource = new BindingSource { DataSource = infraredReportBindingSource, DataMember = "Hotspots" }; // Bind to the navigation property
            dataGridView2.ReadOnly = false;


            this.dataGridView3.DataBindings.Clear();
            this.dataGridView3.AutoGenerateColumns = false;
            this.dataGridView3.DataSource = new BindingSource { DataSource = infraredReportBindingSource, DataMember = "Subjects" }; // Bind to the navigation property

            // A new BindingSource starts at position 0, so assigning 0 alone would not raise
            // PositionChanged. Jumping to the last item first makes the second assignment a real
            // change, which loads the inspector and reviewer combos for the first report. With one
            // report, Count - 1 is 0, so neither assignment raises the event and the combos are
            // loaded directly.
            infraredReportBindingSource.Position = ((List<InfraredReport>)infraredReportBindingSource.DataSource).Count - 1;
            infraredReportBindingSource.Position = 0;
            if (infraredReportBindingSource.Count == 1)
                InfraredReportBindingSource_PositionChanged(infraredReportBindingSource, EventArgs.Empty);

            infraredReportBindingSource.BindingComplete += InfraredReportBindingSource_BindingComplete;

            reportBindingNavigator.BindingSource = infraredReportBindingSource;
            // Removing the handler before adding it keeps a single subscription across repeated
            // SetRecord calls.
            reportBindingNavigator.ItemClicked -= ReportBindingNavigator_ItemClicked;
            reportBindingNavigator.ItemClicked += ReportBindingNavigator_ItemClicked;
        }

        /// <summary>
        /// Selects the inspector combo entry whose text equals the current item's UserId written as
        /// a number.
        /// </summary>
        private void InfraredReportBindingSource_PositionChanged1(object sender, EventArgs e)
        {
            if (infraredReportBindingSource.Current != null)
            {
                // The dynamic access resolves UserId at run time and throws if the current object
                // has no such member.
                int index = ((int)((dynamic)infraredReportBindingSource.Current).UserId);

                int inspectorCmbIndex = inspectorCombo2.FindStringExact(index.ToString());
                if (inspectorCmbIndex != -1)
                {
                    inspectorCombo2.SelectedIndex = inspectorCmbIndex;
                }
            }
        }

        /// <summary>
        /// The handler is subscribed in SetRecord and has an empty body.
        /// </summary>
        private void InfraredReportBindingSource_BindingComplete(object sender, BindingCompleteEventArgs e)
        {
        }

        /// <summary>
        /// Decodes image bytes with Image.FromStream; data that GDI+ cannot read throws
        /// ArgumentException.
        /// </summary>
        private Image ByteArrayToImage(byte[] byteArrayIn)
        {
            using (var ms = new MemoryStream(byteArrayIn))
            {
                // Load the image from the MemoryStream.
                return Image.FromStream(ms);
            }
        }

        /// <summary>
        /// Ends any open hotspot edit, then marks the newly current report Modified if it has
        /// already been saved (Id other than 0). An unsaved report keeps its Added state.
        /// </summary>
        private void InfraredReportBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Ends an open hotspot edit before the grid takes the next report's rows; Mono would commit it there.
            this.dataGridView2.EndEdit();
            InfraredReport model = (InfraredReport)infraredReportBindingSource?.Current;
            if (model != null && model.Id != 0)
            {
                this._dbContext.Entry(model).State = EntityState.Modified;
            }
        }

        /// <summary>
        /// Handles the navigator's save and delete buttons, which are matched by item name. Delete
        /// asks for confirmation, removes the report's summary row if one exists, and then removes
        /// the report. Both removals go to the database in one SaveChanges.
        /// </summary>
        private void ReportBindingNavigator_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "naviSaveBtn")
                this._dbContext.SaveChanges();


            if (e.ClickedItem.Name == "bindingNavigatorDeleteItem")
            {
                var result = MessageBox.Show("Are you sure you want to delete this record?",
                                         "Confirm Deletion",
                                         MessageBoxButtons.YesNo);

                if (result == DialogResult.Yes)
                {
                    InfraredReport entity = (InfraredReport)infraredReportBindingSource.Current;

                    if (entity != null)
                    {
                        // Only the first summary with this ReportId is removed.
                        var summary = this._dbContext.InfraredSummaries.Where(x => x.ReportId == entity.Id).FirstOrDefault();

                        if (summary != null)
                        {
                            this._dbContext.InfraredSummaries.Remove(summary);
                        }

                        _dbContext.InfraredReports.Remove(entity);

                        this._dbContext.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Selects the inspector and reviewer who are stored on the newly current report. A stored
        /// user Id is mapped to the user's full name, which is then found among the combo texts. A
        /// null Id selects the blank entry at index 0. A name missing from the combo (−1) leaves
        /// the previous selection. Changing the index raises the combo handler, which writes the Id
        /// back and saves. For example, InspectedBy 7 whose name sits at index 3 selects index 3,
        /// and the handler writes 7 again.
        /// </summary>
        private void InfraredReportBindingSource_PositionChanged(object sender, EventArgs e)
        {
            if (infraredReportBindingSource.Current != null)
            {
                int inspectorIndex = 0;

                var inspectedBy = ((dynamic)infraredReportBindingSource.Current).InspectedBy;

                if (inspectedBy != null)
                {
                    var inspectedId = (int)inspectedBy;
                    var user = this._dbContext.Users.Where(x => x.Id == inspectedId).FirstOrDefault();

                    if (user == null)
                    {
                        // When the user row is missing, the blank entry is selected;
                        // inspectorIndex stays 0, so the next check selects it again.
                        inspectorCombo2.SelectedIndex = inspectorIndex;
                    }
                    else
                    {
                        inspectorIndex = inspectorCombo2.FindStringExact(user.Fullname);
                    }
                }

                if (inspectorIndex != -1)
                {
                    inspectorCombo2.SelectedIndex = inspectorIndex;
                }

                var evaluationBy = ((dynamic)infraredReportBindingSource.Current).EvaluationBy;
                int reviewerIndex = 0;

                if (evaluationBy != null)
                {
                    var reviewerId = (int)evaluationBy;
                    var user = this._dbContext.Users.Where(x => x.Id == reviewerId).FirstOrDefault();

                    if (user == null)
                    {
                        reviewerCombo.SelectedIndex = reviewerIndex;
                    }
                    else
                    {
                        reviewerIndex = reviewerCombo.FindStringExact(user.Fullname);
                    }
                }

                if (reviewerIndex != -1)
                {
                    reviewerCombo.SelectedIndex = reviewerIndex;
                }
            }
        }

        /// <summary>
        /// Rebinds a control's Text to a property of the current report. Old bindings from an
        /// earlier SetRecord are dropped first. OnPropertyChanged pushes every keystroke into the
        /// model.
        /// </summary>
        private void BindTextBox(Control textbox, BindingSource bindingSource, string property)
        {
            textbox.DataBindings.Clear();
            textbox.Text = string.Empty;
            textbox.DataBindings.Add("Text", bindingSource, property, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Works like BindTextBox, but passes formattingEnabled false and a fixed month/day/year
        /// format string.
        /// </summary>
        private void BindDateToTextBox(Control textbox, BindingSource bindingSource, string property)
        {
            textbox.DataBindings.Clear();
            textbox.Text = string.Empty;
            textbox.DataBindings.Add("Text", bindingSource, property, false, DataSourceUpdateMode.OnPropertyChanged, null, "MM/dd/yyyy");
        }

        private void dataGridView2_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            
           
        }
        /// <summary>
        /// Saves all pending edits, then renumbers the reports, rebuilds the summaries and stores
        /// the approval status. The order matters. The first save gives new reports and hotspots
        /// their Ids. SetSummaries copies ReportNo, so it must follow UpdateReportNo.
        /// </summary>
        private async void button1_Click(object sender, EventArgs e)
        {
            try
            {
                var report = (InfraredReport)infraredReportBindingSource.Current;
                var summary = _dbContext.InfraredSummaries.Where(x => x.RecordId == _record.Id && x.ReportId == report.Id).FirstOrDefault();

                await this._dbContext.SaveChangesAsync();

                await this.UpdateReportNo();
                await this.SetSummaries();
                await this.SaveRecordStatus();
                
                MessageBox.Show("Changes saved successfully.");
            }
            catch (DbUpdateException dbEx)
            {
                MessageBox.Show("Database update error: " + dbEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// The checkbox maps to Set or NotApproved; an Approved report stays Approved.
        /// </summary>
        private async Task SaveRecordStatus()
        {
            // For example, a ticked box on a Set record stores Set, and a ticked box on an
            // Approved record stores Approved. UpdateStatus disables the box for Approved, so such
            // a record cannot be unticked.
            await this._reportServices.UpdateRecordStatus(new UpdateRecordStatusRequest()
            {
                RecordId = _record.Id,
                Status = this.approvalCheckbox.Checked ? (this.CurrentStatus == ReportStatus.Approved ? ReportStatus.Approved : ReportStatus.Set) : ReportStatus.NotApproved, 
                Type = this._type,

            });
        }

        /// <summary>
        /// Creates or refreshes one summary row for every report of the record, across all report
        /// types. The anomaly used is the hotspot with the highest AnomalyId. When no hotspot has
        /// an anomaly, a new summary gets null but an existing one gets 1. Everything is written in
        /// one SaveChanges at the end.
        /// </summary>
        private async Task SetSummaries()
        {
            var reports = _dbContext.InfraredReports
                .Where(x => x.InfraredId == _record.Id)
                .ToList();

            foreach (var report in reports)
            {
                var summary = await _dbContext.InfraredSummaries
                    .Where(x => x.RecordId == _record.Id && x.ReportId == report.Id)
                    .FirstOrDefaultAsync();

                    // Despite its name, this variable holds the hotspot with the largest
                    // AnomalyId, because of the descending sort.
                    var firstAnomaly = await _dbContext.InfraredHotspots
                    .Where(x => x.ReportId == report.Id && x.AnomalyId != null)
                    .OrderByDescending(x => x.AnomalyId)
                    .FirstOrDefaultAsync();

                if (summary == null)
                {
                    summary = new InfraredSummary()
                    {
                        RecordId = _record.Id,
                        ReportNo = report.ReportNo,
                        ReportId =report.Id,
                        Location = report.Location,
                        EquipmentId = report.Equipment,
                        Component = report.Component,
                        Recommendation = report.Recommendation,
                        Condition = report.Evaluation,
                        AnomalyId = firstAnomaly?.AnomalyId,
                        FromReport = true,
                        Type = report.Type,
                        CorrectiveActionsTaken = report.ActionTaken
                    };

                    _dbContext.InfraredSummaries.Add(summary);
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
                    summary.AnomalyId = firstAnomaly?.AnomalyId ?? 1;

                    // Update marks every property of the summary as modified, not only the ones
                    // changed above.
                    _dbContext.InfraredSummaries.Update(summary);
                }
            }

            _dbContext.SaveChanges();
        }
        /// <summary>
        /// Renumbers ReportNo from 1 within each ReportType for this record, saving after each
        /// type. The list for _type becomes the binding source's data again. The context returns
        /// the instances it already tracks, so the rebound list holds the same objects the controls
        /// were editing.
        /// </summary>
        private async Task UpdateReportNo()
        {
            int counter = 1;

            foreach (ReportType reportType in Enum.GetValues(typeof(ReportType)))
            {
                var infraredReports = this._dbContext.InfraredReports
               .Where(x => x.InfraredId == _record.Id && x.Type == reportType)
               .ToList();

                foreach (var dr in infraredReports)
                {
                    dr.ReportNo = counter++;
                }
                this._dbContext.SaveChanges();

                counter = 1;

                if(reportType == this._type)
                {
                    this.infraredReportBindingSource.DataSource = infraredReports;
                }
               
            }
        }

        private void reportNoText_TextChanged(object sender, EventArgs e)
        {

        }

        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// The clear button returns the form to its state with no record loaded.
        /// </summary>
        private void clearBtn_Click(object sender, EventArgs e)
        {
            this.Initialize();
        }

        /// <summary>
        /// Builds a PDF for _record and _type through SmartPDF; the designer wires button2 to this
        /// handler. Any exception is shown after the hint about the output file being open.
        /// </summary>
        private async void addReportBtn_Click(object sender, EventArgs e)
        {
            try
            {
                SmartPDF pdf = new SmartPDF(this._type);
                await pdf.InitiateRecord(this._record);
                pdf.CreatePDF();

                MessageBox.Show($"Download Complete!");
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Download Encountered an issue! Please ensure that the same PDF file you're trying to create is not currently open. {ex.Message}");
            }
        }

        /// <summary>
        /// Whichever box changed, both images are stored on the current report.
        /// </summary>
        private void OnPictureBoxImageChanged(PictureBox pictureBox)
        {
            if (infraredReportBindingSource != null)
            {
                var model = (InfraredReport)infraredReportBindingSource?.Current;

                if (model != null)
                {
                    UpdateReportImage(model, thermoImage, refImage);

                    // UpdateReportImage has already saved, so this Modified mark stays pending
                    // until the next SaveChanges, which writes the whole report again.
                    _dbContext.Entry(model).State = EntityState.Modified;
                }
            }
        }

        private void UpdateReportImage(InfraredReport report, PictureBox picA, PictureBox picB)
        {
            if (report != null)
            {
                report.ImageA = ImageToByteArray(picA);
                report.ImageB = ImageToByteArray(picB);

                this._dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// Encodes the shown image as PNG bytes; a box with no image yields null, which clears the
        /// stored column.
        /// </summary>
        public byte[] ImageToByteArray(PictureBox pictureBox)
        {
            if (pictureBox.Image == null)
                return null;

            using (MemoryStream ms = new MemoryStream())
            {
                pictureBox.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Stores the chosen inspector's user Id on the current report and saves at once.
        /// ValueMember is Id, so the blank entry stores 0.
        /// </summary>
        private void inspectorCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (infraredReportBindingSource != null)
            {
                var model = (InfraredReport)infraredReportBindingSource?.Current;
                if (model != null)
                {
                    int index = 0;
                    if (int.TryParse(inspectorCombo2.SelectedValue.ToString(), out index))
                    {
                        model.InspectedBy = index;

                        _dbContext.Entry(model).State = EntityState.Modified;
                        this._dbContext.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the picker that belongs to the clicked date box, laid over the box at its size.
        /// previousText and dateText each have their own picker, and every other box uses the
        /// shared one.
        /// </summary>
        private void TextBoxDate_Click(object sender, EventArgs e)
        {
            activeTextBox = sender as TextBox;

            if (activeTextBox.Name.Equals("previousText"))
            {
                dateTimePicker1.Location = new Point(activeTextBox.Location.X, activeTextBox.Location.Y);
                dateTimePicker1.Visible = true;
                dateTimePicker1.BringToFront();
                dateTimePicker1.Size = activeTextBox.Size;
            }
            else if (activeTextBox.Name.Equals("dateText"))
            {
                dateTimePickerAction.Location = new Point(activeTextBox.Location.X, activeTextBox.Location.Y);
                dateTimePickerAction.Visible = true;
                dateTimePickerAction.BringToFront();
                dateTimePickerAction.Size = activeTextBox.Size;
            }
            else
            {
                dateTimePicker.Location = new Point(activeTextBox.Location.X, activeTextBox.Location.Y);
                dateTimePicker.Visible = true;
                dateTimePicker.BringToFront();
                dateTimePicker.Size = activeTextBox.Size;
            }
        }

        /// <summary>
        /// Copies the picked date into the active box. The shared picker's value is written first
        /// and is then replaced for previousText and dateText. The text is the current culture's
        /// short date, the only form Textbox_TextChanged accepts, so setting it saves the date to
        /// the report.
        /// </summary>
        private void DateTimePicker_CloseUp(object sender, EventArgs e)
        {
            DateTimePicker picker = sender as DateTimePicker;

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
        /// Selects and scrolls to the grid row whose reference-number cell equals the record's
        /// Refno. The cell value is unboxed as int, so it must hold a boxed int.
        /// </summary>
        public void SelectRecord(InfraredRecord record)
        {
            recordsDGV.ClearSelection();

            foreach (DataGridViewRow row in recordsDGV.Rows)
            {
                if (!row.IsNewRow && row.Cells["RefnoCol"].Value != null)
                {
                    if ((int)row.Cells["RefnoCol"].Value == record.Refno)
                    {
                        row.Selected = true;
                        recordsDGV.FirstDisplayedScrollingRowIndex = row.Index;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Filters the record list on every keystroke by running a database query. Text matches
        /// part of the reference number or, without regard to case, part of the customer name.
        /// Empty text matches every record.
        /// </summary>
        private void searchText_TextChanged(object sender, EventArgs e)
        {
            var text = this.searchText.Text.ToLower();

            var records = _dbContext.InfraredRecords
                .Where(x => x.Refno.ToString().Contains(text) || x.Customer.Name.ToLower().Contains(text)).ToList();

            this.recordsDGV.DataSource = records;
            this.recordsDGV.ClearSelection();
        }

        /// <summary>
        /// Committing column 7 at once raises CellValueChanged while the cell is still selected.
        /// </summary>
        private void dataGridView2_CurrentCellDirtyStateChanged(object sender, EventArgs eventArgs)
        {
            // Check if the current cell is a ComboBox in a DataGridView
            if (dataGridView2.IsCurrentCellDirty)
            {
                // Commit changes immediately when the ComboBox selection changes
                if(dataGridView2.CurrentCell != null && dataGridView2.CurrentCell.ColumnIndex == 7)
                    dataGridView2.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// A click makes this image the paste and zoom target.
        /// </summary>
        private void thermoImage_Click(object sender, EventArgs e)
        {
            this.selectedPictureBox = thermoImage;
        }

        private void refImage_Click(object sender, EventArgs e)
        {
            this.selectedPictureBox = refImage;
        }

        /// <summary>
        /// Lets digits, control keys such as backspace, and '.' through, and rejects everything
        /// else. A minus sign is rejected, and several dots are allowed.
        /// </summary>
        private void Column1_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                // Check for decimal point
                if (!e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The grid reuses one editing TextBox across cells, so handlers are removed before being
        /// added to keep a single subscription, and the digit filter stays on the numeric columns.
        /// </summary>
        private void dataGridView2_EditingControlShowing_1(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox textBox)
            {
                textBox.Enter -= TextBox_Enter;
                textBox.Enter += TextBox_Enter;
            }
            // Removing the filter first clears it from an editor that was reused from a numeric
            // column.
            e.Control.KeyPress -= new KeyPressEventHandler(Column1_KeyPress);

            if ((dataGridView2.CurrentCell.ColumnIndex == dataGridView2.Columns["AnomalyTempCol"].Index) ||
               (dataGridView2.CurrentCell.ColumnIndex == dataGridView2.Columns["AnomalyTCol"].Index) ||
               (dataGridView2.CurrentCell.ColumnIndex == dataGridView2.Columns["AnomalyTempDiffCol"].Index) ||
               (dataGridView2.CurrentCell.ColumnIndex == dataGridView2.Columns["AnomalyEmissivityCol"].Index))
            {
                if (e.Control is TextBox tb)
                {
                    tb.KeyPress += new KeyPressEventHandler(Column1_KeyPress);
                }
            }
        }

        /// <summary>
        /// Places the caret at the end with nothing selected, so typing appends to the cell's text.
        /// </summary>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            if (sender is TextBox textBox)
            {
                textBox.SelectionStart = textBox.Text.Length;
                textBox.SelectionLength = 0;
            }
        }

        /// <summary>
        /// Works like reviewerCombo_SelectedIndexChanged_1: it stores the chosen reviewer's Id as
        /// EvaluationBy and saves at once.
        /// </summary>
        private void reviewerCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (infraredReportBindingSource != null)
            {
                var model = (InfraredReport)infraredReportBindingSource?.Current;
                if (model != null)
                {
                    int index = 0;
                    if (int.TryParse(reviewerCombo.SelectedValue.ToString(), out index))
                    {
                        model.EvaluationBy = index;

                        _dbContext.Entry(model).State = EntityState.Modified;
                        this._dbContext.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// The active text box, set on click, decides which date field is written. Only the current
        /// culture's short date, as the picker writes it, is accepted, so partial text typed along
        /// the way saves nothing.
        /// </summary>
        private void Textbox_TextChanged(object sender, EventArgs e)
        {
            // Text set by a binding or in code while another box is active is ignored.
            if (activeTextBox == null || sender != activeTextBox)
                return;

            string[] dateFormats = { CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern };
            if (DateOnly.TryParseExact(activeTextBox.Text, dateFormats, CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out DateOnly dateOnly))
            {
                if (infraredReportBindingSource != null)
                {
                    var model = (InfraredReport)infraredReportBindingSource?.Current;

                    if (model != null)
                    {
                        // The name checks are independent, and each box matches at most one of
                        // them; every date that parses is saved at once.
                        if (activeTextBox.Name.Equals("beforeText"))
                        {
                            model.BeforeDate = dateOnly;
                        }
                        if (activeTextBox.Name.Equals("afterText"))
                        {
                            model.AfterDate = dateOnly;
                        }

                        if (activeTextBox.Name.Equals("previousText"))
                        {
                            model.PreviousScanDate = dateOnly;
                        }

                        if (activeTextBox.Name.Equals("dateText"))
                        {
                            model.CorrectionDate = dateOnly;
                        }

                        _dbContext.Entry(model).State = EntityState.Modified;
                        this._dbContext.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Hovering an image highlights its panel and makes the panel's first picture box the paste
        /// target; the code casts Parent to Panel.
        /// </summary>
        private void Image_MouseEnter(object sender, EventArgs e)
        {
            if (sender is PictureBox)
            {
                var panel = (Panel)((PictureBox)sender).Parent;
                this.selectedPictureBox = panel?.Controls?.OfType<PictureBox>().FirstOrDefault();

                panel.BackColor = Color.LightBlue;
            }
        }

        private void Image_MouseLeave(object sender, EventArgs e)
        {
            if (sender is PictureBox)
            {
                var panel = (Panel)((PictureBox)sender).Parent;

                panel.BackColor = Color.Transparent;
            }
        }

        private void reviewerCombo_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (infraredReportBindingSource != null)
            {
                var model = (InfraredReport)infraredReportBindingSource?.Current;
                if (model != null)
                {
                    int index = 0;
                    if (int.TryParse(reviewerCombo.SelectedValue.ToString(), out index))
                    {
                        model.EvaluationBy = index;

                        _dbContext.Entry(model).State = EntityState.Modified;
                        this._dbContext.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Adds a °C suffix to the temperature columns when they are not being edited. Setting
        /// FormattingApplied stops the grid from applying the N2 style, so the raw value is shown,
        /// for example 35.5 °C. Column 8 is filled from the anomaly Id in column 7.
        /// </summary>
        private async void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (new[] { "AnomalyTempCol", "AnomalyTCol", "AnomalyTempDiffCol" }
                .Contains(dataGridView2.Columns[e.ColumnIndex].Name) && 
                !dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].IsInEditMode)
            {
                e.Value = $"{(e.Value)} °C";
                e.FormattingApplied = true;
            }

            // The category label is looked up from the AnomalyId in the column to its left, once
            // while the cell is empty: writing the cell formats it again.
            if (e.ColumnIndex == 8)
            {
                Console.WriteLine();

                var value = dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex - 1]?.Value?.ToString();

                // The label is fetched only while the cell is empty; the write below happens after
                // the await completes.
                if (value != null && e.Value == null)
                {
                    int parsedValue = int.Parse(value);

                    InfraredAnomaly anomaly = await this._reportServices.GetAnomalyByIdAsync(parsedValue);

                    dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = anomaly.Label.ToString();
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which holds infraredAnomallyBindingSource.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            this.tabPage2 = new TabPage();
            this.reviewerCombo = new ComboBox();
            this.label25 = new Label();
            this.inspectorCombo2 = new ComboBox();
            this.label12 = new Label();
            this.witnessText = new TextBox();
            this.dateText = new TextBox();
            this.actionText = new TextBox();
            this.recoText = new TextBox();
            this.evalText = new TextBox();
            this.byText = new TextBox();
            this.locationText = new TextBox();
            this.compText = new TextBox();
            this.equipText = new TextBox();
            this.label13 = new Label();
            this.label21 = new Label();
            this.label20 = new Label();
            this.label19 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label26 = new Label();
            this.label27 = new Label();
            this.label28 = new Label();
            this.label29 = new Label();
            this.label30 = new Label();
            this.inspectorCombo = new ComboBox();
            this.label22 = new Label();
            this.label24 = new Label();
            this.label18 = new Label();
            this.label17 = new Label();
            this.label16 = new Label();
            this.label6 = new Label();
            this.refImage = new PictureBox();
            this.panel12 = new Panel();
            this.thermoImage = new PictureBox();
            this.panel7 = new Panel();
            this.label8 = new Label();
            this.reportNoText = new TextBox();
            this.afterText = new TextBox();
            this.beforeText = new TextBox();
            this.label10 = new Label();
            this.previousText = new TextBox();
            this.label9 = new Label();
            this.label11 = new Label();
            this.panel10 = new Panel();
            this.label7 = new Label();
            this.refTrackBar = new TrackBar();
            this.panel6 = new Panel();
            this.ThermoTrackBar = new TrackBar();
            this.panel4 = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel11 = new Panel();
            this.tabPage1 = new TabPage();
            this.panel21 = new Panel();
            this.tabControl1 = new TabControl();
            this.reportBindingNavigator = new CoreBindingNavigator2();
            this.panel20 = new Panel();
            this.label23 = new Label();
            this.infraredAnomallyBindingSource = new BindingSource(this.components);
            this.addReportBtn = new Button();
            this.button1 = new Button();
            this.panel14 = new Panel();
            this.panel5 = new Panel();
            this.panel15 = new Panel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.dataGridView2 = new DataGridView();
            this.AnomalyHotSpotCol = new DataGridViewTextBoxColumn();
            this.AnomalyDescCol = new DataGridViewTextBoxColumn();
            this.AnomalyTempCol = new DataGridViewTextBoxColumn();
            this.AnomalyTCol = new DataGridViewTextBoxColumn();
            this.AnomalyTempDiffCol = new DataGridViewTextBoxColumn();
            this.AnomalyEmissivityCol = new DataGridViewTextBoxColumn();
            this.AnomalyStageCol = new DataGridViewTextBoxColumn();
            this.AnomalyLabelCol = new DataGridViewTextBoxColumn();
            this.CategoryCol = new DataGridViewTextBoxColumn();
            this.dataGridView3 = new DataGridView();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Brand = new DataGridViewTextBoxColumn();
            this.WireSizeCol = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Remarks = new DataGridViewTextBoxColumn();
            this.panel13 = new Panel();
            this.panel3 = new Panel();
            this.panel19 = new Panel();
            this.approvalCheckbox = new CheckBox();
            this.button2 = new Button();
            this.button3 = new Button();
            this.panel2 = new Panel();
            this.panel22 = new Panel();
            this.panel18 = new Panel();
            this.label3 = new Label();
            this.label4 = new Label();
            this.refDatePicker = new DateTimePicker();
            this.refNoText = new TextBox();
            this.customerText = new TextBox();
            this.customerAddressText = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label5 = new Label();
            this.panel8 = new Panel();
            this.searchText = new TextBox();
            this.panel17 = new Panel();
            this.panel16 = new Panel();
            this.DateCol = new DataGridViewTextBoxColumn();
            this.RefNoCol = new DataGridViewTextBoxColumn();
            this.recordsDGV = new DataGridView();
            this.panel9 = new Panel();
            this.panel1 = new Panel();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImage)).BeginInit();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thermoImage)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refTrackBar)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThermoTrackBar)).BeginInit();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel11.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel21.SuspendLayout();
            this.tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportBindingNavigator)).BeginInit();
            this.panel20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infraredAnomallyBindingSource)).BeginInit();
            this.panel14.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel15.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordsDGV)).BeginInit();
            this.panel9.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = SystemColors.Window;
            this.tabPage2.Controls.Add(this.reviewerCombo);
            this.tabPage2.Controls.Add(this.label25);
            this.tabPage2.Controls.Add(this.inspectorCombo2);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.witnessText);
            this.tabPage2.Controls.Add(this.dateText);
            this.tabPage2.Controls.Add(this.actionText);
            this.tabPage2.Controls.Add(this.recoText);
            this.tabPage2.Controls.Add(this.evalText);
            this.tabPage2.Controls.Add(this.byText);
            this.tabPage2.Controls.Add(this.locationText);
            this.tabPage2.Controls.Add(this.compText);
            this.tabPage2.Controls.Add(this.equipText);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.label28);
            this.tabPage2.Controls.Add(this.label29);
            this.tabPage2.Controls.Add(this.label30);
            this.tabPage2.Controls.Add(this.inspectorCombo);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.label24);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1044, 402);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Details";
            // 
            // reviewerCombo
            // 
            this.reviewerCombo.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.reviewerCombo.FormattingEnabled = true;
            this.reviewerCombo.Location = new System.Drawing.Point(758, 212);
            this.reviewerCombo.Name = "reviewerCombo";
            this.reviewerCombo.Size = new System.Drawing.Size(223, 23);
            this.reviewerCombo.TabIndex = 51;
            this.reviewerCombo.SelectedIndexChanged += new System.EventHandler(reviewerCombo_SelectedIndexChanged_1);
            
            // 
            // label25
            // 
            this.label25.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(758, 190);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(76, 15);
            this.label25.TabIndex = 50;
            this.label25.Text = "Reviewed by:";
            // 
            // inspectorCombo2
            // 
            this.inspectorCombo2.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.inspectorCombo2.FormattingEnabled = true;
            this.inspectorCombo2.Location = new System.Drawing.Point(758, 151);
            this.inspectorCombo2.Name = "inspectorCombo2";
            this.inspectorCombo2.Size = new System.Drawing.Size(223, 23);
            this.inspectorCombo2.TabIndex = 49;
            this.inspectorCombo2.SelectedIndexChanged += new System.EventHandler(inspectorCombo_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(758, 249);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 15);
            this.label12.TabIndex = 48;
            this.label12.Text = "Witnessed by:";
            // 
            // witnessText
            // 
            this.witnessText.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.witnessText.Location = new System.Drawing.Point(758, 267);
            this.witnessText.Name = "witnessText";
            this.witnessText.Size = new System.Drawing.Size(223, 23);
            this.witnessText.TabIndex = 47;
            // 
            // dateText
            // 
            this.dateText.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.dateText.Location = new System.Drawing.Point(804, 70);
            this.dateText.Name = "dateText";
            this.dateText.Size = new System.Drawing.Size(177, 23);
            this.dateText.TabIndex = 45;
            this.dateText.Click += new System.EventHandler(TextBoxDate_Click);
            this.dateText.TextChanged += new System.EventHandler(Textbox_TextChanged);
            // 
            // actionText
            // 
            this.actionText.Location = new System.Drawing.Point(64, 335);
            this.actionText.Multiline = true;
            this.actionText.Name = "actionText";
            this.actionText.Size = new System.Drawing.Size(674, 52);
            this.actionText.TabIndex = 44;
            // 
            // recoText
            // 
            this.recoText.Location = new System.Drawing.Point(64, 249);
            this.recoText.Multiline = true;
            this.recoText.Name = "recoText";
            this.recoText.Size = new System.Drawing.Size(674, 50);
            this.recoText.TabIndex = 42;
            // 
            // evalText
            // 
            this.evalText.Location = new System.Drawing.Point(64, 150);
            this.evalText.Multiline = true;
            this.evalText.Name = "evalText";
            this.evalText.Size = new System.Drawing.Size(674, 68);
            this.evalText.TabIndex = 40;
            // 
            // byText
            // 
            this.byText.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.byText.Location = new System.Drawing.Point(802, 37);
            this.byText.Name = "byText";
            this.byText.Size = new System.Drawing.Size(179, 23);
            this.byText.TabIndex = 38;
            // 
            // locationText
            // 
            this.locationText.Location = new System.Drawing.Point(156, 94);
            this.locationText.Name = "locationText";
            this.locationText.Size = new System.Drawing.Size(582, 23);
            this.locationText.TabIndex = 34;
            // 
            // compText
            // 
            this.compText.Location = new System.Drawing.Point(156, 65);
            this.compText.Name = "compText";
            this.compText.Size = new System.Drawing.Size(582, 23);
            this.compText.TabIndex = 33;
            // 
            // equipText
            // 
            this.equipText.Location = new System.Drawing.Point(156, 34);
            this.equipText.Name = "equipText";
            this.equipText.Size = new System.Drawing.Size(582, 23);
            this.equipText.TabIndex = 32;
            this.equipText.Tag = "Equipment";
            // 
            // label13
            // 
            this.label13.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(758, 129);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 15);
            this.label13.TabIndex = 46;
            this.label13.Text = "Inspected by:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(64, 317);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(133, 15);
            this.label21.TabIndex = 43;
            this.label21.Text = "Corrective Action Taken";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(64, 228);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(102, 15);
            this.label20.TabIndex = 41;
            this.label20.Text = "Recommendation";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(64, 129);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(62, 15);
            this.label19.TabIndex = 39;
            this.label19.Text = "Evaluation";
            // 
            // label14
            // 
            this.label14.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(758, 71);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(31, 15);
            this.label14.TabIndex = 37;
            this.label14.Text = "Date";
            // 
            // label15
            // 
            this.label15.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(758, 45);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(20, 15);
            this.label15.TabIndex = 36;
            this.label15.Text = "By";
            // 
            // label26
            // 
            this.label26.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(758, 16);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(97, 15);
            this.label26.TabIndex = 35;
            this.label26.Text = "Correction Taken";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(64, 105);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 15);
            this.label27.TabIndex = 31;
            this.label27.Text = "Location";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(64, 76);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(71, 15);
            this.label28.TabIndex = 30;
            this.label28.Text = "Component";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(64, 45);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(79, 15);
            this.label29.TabIndex = 29;
            this.label29.Text = "Equipment ID";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(64, 16);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 15);
            this.label30.TabIndex = 28;
            this.label30.Text = "Location";
            // 
            // inspectorCombo
            // 
            this.inspectorCombo.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.inspectorCombo.FormattingEnabled = true;
            this.inspectorCombo.Location = new System.Drawing.Point(1660, 163);
            this.inspectorCombo.Name = "inspectorCombo";
            this.inspectorCombo.Size = new System.Drawing.Size(223, 23);
            this.inspectorCombo.TabIndex = 25;
            // 
            // label22
            // 
            this.label22.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(1660, 188);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 15);
            this.label22.TabIndex = 24;
            this.label22.Text = "Witnessed by:";
            // 
            // label24
            // 
            this.label24.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(1660, 141);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 15);
            this.label24.TabIndex = 19;
            this.label24.Text = "Inspected by:";
            // 
            // label18
            // 
            this.label18.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(1660, 83);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(31, 15);
            this.label18.TabIndex = 9;
            this.label18.Text = "Date";
            // 
            // label17
            // 
            this.label17.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(1660, 57);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(20, 15);
            this.label17.TabIndex = 8;
            this.label17.Text = "By";
            // 
            // label16
            // 
            this.label16.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(1660, 28);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(97, 15);
            this.label16.TabIndex = 7;
            this.label16.Text = "Correction Taken";
            // 
            // label6
            // 
            this.label6.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            this.label6.Location = new System.Drawing.Point(64, 376);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(423, 15);
            this.label6.TabIndex = 8;
            this.label6.Text = "Thermograph";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // refImage
            // 
            this.refImage.BackColor = Color.Transparent;
            this.refImage.Location = new System.Drawing.Point(0, 0);
            this.refImage.Name = "refImage";
            this.refImage.Size = new System.Drawing.Size(10, 10);
            this.refImage.SizeMode = PictureBoxSizeMode.AutoSize;
            this.refImage.TabIndex = 2;
            this.refImage.TabStop = false;
            this.refImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.refImage.MouseEnter += new System.EventHandler(this.Image_MouseEnter);
            this.refImage.MouseLeave += new System.EventHandler(this.Image_MouseLeave);
            this.refImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseMove);
            this.refImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            // 
            // panel12
            // 
            this.panel12.AutoScroll = true;
            this.panel12.BorderStyle = BorderStyle.FixedSingle;
            this.panel12.Controls.Add(this.refImage);
            this.panel12.Dock = DockStyle.Fill;
            this.panel12.Location = new System.Drawing.Point(551, 73);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(423, 300);
            this.panel12.TabIndex = 7;
            this.panel12.Click += new System.EventHandler(this.Panel_Click);
            this.panel12.MouseEnter += new System.EventHandler(this.Panel_MouseEnter);
            this.panel12.MouseLeave += new System.EventHandler(this.Panel_MouseLeave);
            // 
            // thermoImage
            // 
            this.thermoImage.BackColor = Color.Transparent;
            this.thermoImage.Location = new System.Drawing.Point(0, 0);
            this.thermoImage.Name = "thermoImage";
            this.thermoImage.Size = new System.Drawing.Size(10, 10);
            this.thermoImage.SizeMode = PictureBoxSizeMode.AutoSize;
            this.thermoImage.TabIndex = 1;
            this.thermoImage.TabStop = false;
            this.thermoImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseDown);
            this.thermoImage.MouseEnter += new System.EventHandler(this.Image_MouseEnter);
            this.thermoImage.MouseLeave += new System.EventHandler(this.Image_MouseLeave);
            this.thermoImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseMove);
            this.thermoImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBox_MouseUp);
            // 
            // panel7
            // 
            this.panel7.AutoScroll = true;
            this.panel7.BorderStyle = BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.thermoImage);
            this.panel7.Dock = DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(64, 73);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(423, 300);
            this.panel7.TabIndex = 6;
            this.panel7.Click += new System.EventHandler(this.Panel_Click);
            this.panel7.MouseEnter += new System.EventHandler(this.Panel_MouseEnter);
            this.panel7.MouseLeave += new System.EventHandler(this.Panel_MouseLeave);
            // 
            // label8
            // 
            this.label8.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(96, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 15);
            this.label8.TabIndex = 10;
            this.label8.Text = "Report No.";
            // 
            // reportNoText
            // 
            this.reportNoText.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left));
            this.reportNoText.Location = new System.Drawing.Point(194, 7);
            this.reportNoText.Name = "reportNoText";
            this.reportNoText.ReadOnly = true;
            this.reportNoText.Size = new System.Drawing.Size(200, 23);
            this.reportNoText.TabIndex = 8;
            // 
            // afterText
            // 
            this.afterText.AutoCompleteSource = AutoCompleteSource.FileSystem;
            this.afterText.Location = new System.Drawing.Point(74, 39);
            this.afterText.Name = "afterText";
            this.afterText.Size = new System.Drawing.Size(180, 23);
            this.afterText.TabIndex = 10;
            this.afterText.Click += new System.EventHandler(TextBoxDate_Click);
            this.afterText.TextChanged += new System.EventHandler(Textbox_TextChanged);

            // 
            // beforeText
            // 
            this.beforeText.AutoCompleteSource = AutoCompleteSource.FileSystem;
            this.beforeText.Location = new System.Drawing.Point(74, 9);
            this.beforeText.Name = "beforeText";
            this.beforeText.Size = new System.Drawing.Size(180, 23);
            this.beforeText.TabIndex = 8;
            this.beforeText.Click += new System.EventHandler(TextBoxDate_Click);
            this.beforeText.TextChanged += new System.EventHandler(Textbox_TextChanged);

            // 
            // label10
            // 
            this.label10.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 42);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(54, 15);
            this.label10.TabIndex = 5;
            this.label10.Text = "After PM";
            // 
            // previousText
            // 
            this.previousText.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left));
            this.previousText.Location = new System.Drawing.Point(194, 34);
            this.previousText.Name = "previousText";
            this.previousText.Size = new System.Drawing.Size(200, 23);
            this.previousText.TabIndex = 12;
            this.previousText.Click += new System.EventHandler(TextBoxDate_Click);
            this.previousText.TextChanged += new System.EventHandler(Textbox_TextChanged);

            // 
            // label9
            // 
            this.label9.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(96, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 15);
            this.label9.TabIndex = 11;
            this.label9.Text = "Previous Scan";
            // 
            // label11
            // 
            this.label11.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 15);
            this.label11.TabIndex = 4;
            this.label11.Text = "Before PM";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.afterText);
            this.panel10.Controls.Add(this.beforeText);
            this.panel10.Controls.Add(this.label10);
            this.panel10.Controls.Add(this.label11);
            this.panel10.Dock = DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(64, 3);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(423, 64);
            this.panel10.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right));
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            this.label7.Location = new System.Drawing.Point(551, 376);
            this.label7.Name = "label7";
            this.label7.RightToLeft = RightToLeft.No;
            this.label7.Size = new System.Drawing.Size(423, 15);
            this.label7.TabIndex = 9;
            this.label7.Text = "Reference";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // refTrackBar
            // 
            this.refTrackBar.BackColor = SystemColors.Window;
            this.refTrackBar.Dock = DockStyle.Fill;
            this.refTrackBar.LargeChange = 1;
            this.refTrackBar.Location = new System.Drawing.Point(0, 0);
            this.refTrackBar.Maximum = 500;
            this.refTrackBar.Minimum = 100;
            this.refTrackBar.Name = "refTrackBar";
            this.refTrackBar.Orientation = Orientation.Vertical;
            this.refTrackBar.Size = new System.Drawing.Size(55, 300);
            this.refTrackBar.TabIndex = 6;
            this.refTrackBar.TickFrequency = 10;
            this.refTrackBar.Value = 100;
            this.refTrackBar.ValueChanged += new EventHandler(this.TrackBar_ValueChanged);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.refTrackBar);
            this.panel6.Dock = DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(980, 73);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(55, 300);
            this.panel6.TabIndex = 3;
            // 
            // ThermoTrackBar
            // 
            this.ThermoTrackBar.BackColor = SystemColors.Window;
            this.ThermoTrackBar.Dock = DockStyle.Fill;
            this.ThermoTrackBar.LargeChange = 1;
            this.ThermoTrackBar.Location = new System.Drawing.Point(0, 0);
            this.ThermoTrackBar.Maximum = 500;
            this.ThermoTrackBar.Minimum = 100;
            this.ThermoTrackBar.Name = "ThermoTrackBar";
            this.ThermoTrackBar.Orientation = Orientation.Vertical;
            this.ThermoTrackBar.RightToLeft = RightToLeft.Yes;
            this.ThermoTrackBar.RightToLeftLayout = true;
            this.ThermoTrackBar.Size = new System.Drawing.Size(55, 300);
            this.ThermoTrackBar.TabIndex = 5;
            this.ThermoTrackBar.TickFrequency = 10;
            this.ThermoTrackBar.Value = 100;
            this.ThermoTrackBar.ValueChanged += new EventHandler(this.TrackBar_ValueChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ThermoTrackBar);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 73);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(55, 300);
            this.panel4.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = SystemColors.Window;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 5.9168797F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 41.42056F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 5.6210017F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 41.42056F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 5.6210017F));
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel10, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel11, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel7, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel12, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label7, 3, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1038, 396);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.previousText);
            this.panel11.Controls.Add(this.label9);
            this.panel11.Controls.Add(this.label8);
            this.panel11.Controls.Add(this.reportNoText);
            this.panel11.Dock = DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(551, 3);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(423, 64);
            this.panel11.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = SystemColors.Window;
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1044, 402);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Image";
            // 
            // panel21
            // 
            this.panel21.BackColor = Color.Transparent;
            this.panel21.Controls.Add(this.tabControl1);
            this.panel21.Controls.Add(this.reportBindingNavigator);
            this.panel21.Dock = DockStyle.Top;
            this.panel21.Location = new System.Drawing.Point(0, 24);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(1052, 455);
            this.panel21.TabIndex = 9;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.ItemSize = new Size(100, 20);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new Padding(3, 300, 3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1052, 430);
            this.tabControl1.SizeMode = TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 7;
            // 
            // reportBindingNavigator
            // 
            this.reportBindingNavigator.BackColor = SystemColors.ControlLightLight;
            this.reportBindingNavigator.Dock = DockStyle.Bottom;
            this.reportBindingNavigator.Location = new System.Drawing.Point(0, 430);
            this.reportBindingNavigator.Name = "reportBindingNavigator";
            this.reportBindingNavigator.Size = new System.Drawing.Size(1052, 25);
            this.reportBindingNavigator.TabIndex = 0;
            this.reportBindingNavigator.Text = "coreBindingNavigator1";
            // 
            // panel20
            // 
            this.panel20.BackColor = Color.LightGray;
            this.panel20.Controls.Add(this.label23);
            this.panel20.Dock = DockStyle.Top;
            this.panel20.Location = new System.Drawing.Point(0, 0);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(1052, 24);
            this.panel20.TabIndex = 8;
            // 
            // label23
            // 
            this.label23.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.label23.AutoSize = true;
            this.label23.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            this.label23.ForeColor = Color.Black;
            this.label23.Location = new System.Drawing.Point(14, 6);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(59, 15);
            this.label23.TabIndex = 0;
            this.label23.Text = "REPORTS";
            // 
            // infraredAnomallyBindingSource
            // 
            this.infraredAnomallyBindingSource.DataSource = typeof(InfraredAnomaly);
            // 
            // addReportBtn
            // 
            this.addReportBtn.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right));
            this.addReportBtn.Location = new System.Drawing.Point(1640, 6);
            this.addReportBtn.Name = "addReportBtn";
            this.addReportBtn.Size = new System.Drawing.Size(114, 0);
            this.addReportBtn.TabIndex = 1;
            this.addReportBtn.Text = "PDF Download";
            this.addReportBtn.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right));
            this.button1.Location = new System.Drawing.Point(1760, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(71, 0);
            this.button1.TabIndex = 9;
            this.button1.Text = "Save";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.panel5);
            this.panel14.Dock = DockStyle.Fill;
            this.panel14.Location = new System.Drawing.Point(0, 479);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(1052, 434);
            this.panel14.TabIndex = 10;
            // 
            // panel5
            // 
            this.panel5.BackColor = SystemColors.ControlLight;
            this.panel5.Controls.Add(this.panel15);
            this.panel5.Controls.Add(this.panel13);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1052, 434);
            this.panel5.TabIndex = 1;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.tableLayoutPanel2);
            this.panel15.Dock = DockStyle.Fill;
            this.panel15.Location = new System.Drawing.Point(0, 33);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(1052, 401);
            this.panel15.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.dataGridView2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.dataGridView3, 0, 2);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 81.98198F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 18.018019F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 96F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1052, 401);
            this.tableLayoutPanel2.TabIndex = 4;

            // 
            // dataGridView2
            // 
            this.dataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.BackgroundColor = SystemColors.ButtonFace;
            this.dataGridView2.BorderStyle = BorderStyle.None;
            this.dataGridView2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = SystemColors.Control;
            dataGridViewCellStyle15.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle15.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new DataGridViewColumn[] {
            this.AnomalyHotSpotCol,
            this.AnomalyDescCol,
            this.AnomalyTempCol,
            this.AnomalyTCol,
            this.AnomalyTempDiffCol,
            this.AnomalyEmissivityCol,
            this.AnomalyStageCol,
            this.AnomalyLabelCol,
            this.CategoryCol});
            this.dataGridView2.Dock = DockStyle.Fill;
            this.dataGridView2.Location = new System.Drawing.Point(3, 3);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowTemplate.Height = 25;
            this.dataGridView2.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView2.Size = new System.Drawing.Size(1046, 244);
            this.dataGridView2.TabIndex = 3;
            this.dataGridView2.CellFormatting += this.dataGridView2_CellFormatting;
            this.dataGridView2.CellValueChanged += this.dataGridView2_CellValueChanged;
            this.dataGridView2.CurrentCellDirtyStateChanged += new EventHandler(this.dataGridView2_CurrentCellDirtyStateChanged);
            this.dataGridView2.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridView2_EditingControlShowing_1);
           
            // 
            // AnomalyHotSpotCol
            // 
            this.AnomalyHotSpotCol.DataPropertyName = "Hotspot";
            this.AnomalyHotSpotCol.HeaderText = "Hotspot";
            this.AnomalyHotSpotCol.Name = "AnomalyHotSpotCol";
            // 
            // AnomalyDescCol
            // 
            this.AnomalyDescCol.DataPropertyName = "Description";
            this.AnomalyDescCol.HeaderText = "Description";
            this.AnomalyDescCol.Name = "AnomalyDescCol";
            // 
            // AnomalyTempCol
            // 
            this.AnomalyTempCol.DataPropertyName = "Temp";
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.Format = "N2";
            dataGridViewCellStyle16.NullValue = "0";
            this.AnomalyTempCol.DefaultCellStyle = dataGridViewCellStyle16;
            this.AnomalyTempCol.HeaderText = "Temp ˚C";
            this.AnomalyTempCol.Name = "AnomalyTempCol";
            // 
            // AnomalyTCol
            // 
            this.AnomalyTCol.DataPropertyName = "Amb";
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.Format = "N2";
            dataGridViewCellStyle17.NullValue = "0";
            this.AnomalyTCol.DefaultCellStyle = dataGridViewCellStyle17;
            this.AnomalyTCol.HeaderText = "Amb..T ˚C";
            this.AnomalyTCol.Name = "AnomalyTCol";
            // 
            // AnomalyTempDiffCol
            // 
            this.AnomalyTempDiffCol.DataPropertyName = "TempDifference";
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.Format = "N2";
            dataGridViewCellStyle18.NullValue = "0";
            this.AnomalyTempDiffCol.DefaultCellStyle = dataGridViewCellStyle18;
            this.AnomalyTempDiffCol.HeaderText = "ΔT.Temp Diff";
            this.AnomalyTempDiffCol.Name = "AnomalyTempDiffCol";
            // 
            // AnomalyEmissivityCol
            // 
            this.AnomalyEmissivityCol.DataPropertyName = "Emissivity";
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.Format = "N2";
            dataGridViewCellStyle19.NullValue = "0";
            this.AnomalyEmissivityCol.DefaultCellStyle = dataGridViewCellStyle19;
            this.AnomalyEmissivityCol.HeaderText = "E.(Emissivity)";
            this.AnomalyEmissivityCol.Name = "AnomalyEmissivityCol";
            // 
            // AnomalyStageCol
            // 
            this.AnomalyStageCol.DataPropertyName = "Stage";
            this.AnomalyStageCol.HeaderText = "Stage";
            this.AnomalyStageCol.Name = "AnomalyStageCol";
            // 
            // AnomalyLabelCol
            // 
            this.AnomalyLabelCol.DataPropertyName = "AnomalyId";
            this.AnomalyLabelCol.HeaderText = "";
            this.AnomalyLabelCol.Name = "AnomalyLabelCol";
            this.AnomalyLabelCol.Resizable = DataGridViewTriState.True;
            this.AnomalyLabelCol.Visible = false; 
            // 
            // CategoryCol
            // 
            this.CategoryCol.HeaderText = "Category of Anomaly";
            this.CategoryCol.Name = "CategoryCol";
            this.CategoryCol.ReadOnly = true;
            // 
            // dataGridView3
            // 
            this.dataGridView3.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView3.BackgroundColor = SystemColors.ButtonFace;
            this.dataGridView3.BorderStyle = BorderStyle.None;
            this.dataGridView3.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.BackColor = SystemColors.Control;
            dataGridViewCellStyle20.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle20.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle20.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = DataGridViewTriState.True;
            this.dataGridView3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridView3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.Column5,
            this.Column6,
            this.Brand,
            this.WireSizeCol,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Remarks});
            this.dataGridView3.Dock = DockStyle.Fill;
            this.dataGridView3.Location = new System.Drawing.Point(3, 307);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridView3.RowHeadersVisible = false;
            this.dataGridView3.RowTemplate.Height = 25;
            this.dataGridView3.Size = new System.Drawing.Size(1046, 91);
            this.dataGridView3.TabIndex = 6;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Description";
            this.dataGridViewTextBoxColumn3.HeaderText = "Description";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Rating";
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridViewTextBoxColumn4.HeaderText = "AT Rating";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "Pole";
            this.Column5.HeaderText = "Pole";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "BreakerType";
            this.Column6.HeaderText = "Type of Breaker";
            this.Column6.Name = "Column6";
            // 
            // Brand
            // 
            this.Brand.DataPropertyName = "Brand";
            this.Brand.HeaderText = "Brand";
            this.Brand.Name = "Brand";
            // 
            // WireSizeCol
            // 
            this.WireSizeCol.DataPropertyName = "WireSize";
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.WireSizeCol.DefaultCellStyle = dataGridViewCellStyle22;
            this.WireSizeCol.HeaderText = "Size of Wire";
            this.WireSizeCol.Name = "WireSizeCol";
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "LoadA";
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column7.DefaultCellStyle = dataGridViewCellStyle23;
            this.Column7.HeaderText = "ØA";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "LoadB";
            dataGridViewCellStyle24.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column8.DefaultCellStyle = dataGridViewCellStyle24;
            this.Column8.HeaderText = "ØB";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "LoadC";
            dataGridViewCellStyle25.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column9.DefaultCellStyle = dataGridViewCellStyle25;
            this.Column9.HeaderText = "ØC";
            this.Column9.Name = "Column9";
            // 
            // Remarks
            // 
            this.Remarks.DataPropertyName = "Remarks";
            this.Remarks.HeaderText = "Remarks";
            this.Remarks.Name = "Remarks";
            // 
            // panel13
            // 
            this.panel13.BackColor = SystemColors.Control;
            this.panel13.Dock = DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(1052, 33);
            this.panel13.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel14);
            this.panel3.Controls.Add(this.panel19);
            this.panel3.Controls.Add(this.panel21);
            this.panel3.Controls.Add(this.panel20);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(226, 130);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1052, 949);
            this.panel3.TabIndex = 5;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.approvalCheckbox);
            this.panel19.Controls.Add(this.button2);
            this.panel19.Controls.Add(this.button3);
            this.panel19.Controls.Add(this.addReportBtn);
            this.panel19.Controls.Add(this.button1);
            this.panel19.Dock = DockStyle.Bottom;
            this.panel19.Location = new System.Drawing.Point(0, 913);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(1052, 36);
            this.panel19.TabIndex = 7;
            // 
            // approvalCheckbox
            // 
            this.approvalCheckbox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right));
            this.approvalCheckbox.AutoSize = true;
            this.approvalCheckbox.Location = new System.Drawing.Point(874, 10);
            this.approvalCheckbox.Name = "approvalCheckbox";
            this.approvalCheckbox.Size = new System.Drawing.Size(94, 19);
            this.approvalCheckbox.TabIndex = 12;
            this.approvalCheckbox.Text = "For Approval";
            this.approvalCheckbox.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left));
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(7, 6);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(114, 23);
            this.button2.TabIndex = 10;
            this.button2.Text = "PDF Download";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.addReportBtn_Click);
            // 
            // button3
            // 
            this.button3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right));
            this.button3.Location = new System.Drawing.Point(974, 6);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(71, 23);
            this.button3.TabIndex = 11;
            this.button3.Text = "Save";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button1_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel22);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(226, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1052, 130);
            this.panel2.TabIndex = 4;
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.panel18);
            this.panel22.Controls.Add(this.customerText);
            this.panel22.Controls.Add(this.customerAddressText);
            this.panel22.Controls.Add(this.label2);
            this.panel22.Controls.Add(this.label1);
            this.panel22.Dock = DockStyle.Top;
            this.panel22.Location = new System.Drawing.Point(0, 0);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(1052, 130);
            this.panel22.TabIndex = 2;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.label3);
            this.panel18.Controls.Add(this.label4);
            this.panel18.Controls.Add(this.refDatePicker);
            this.panel18.Controls.Add(this.refNoText);
            this.panel18.Dock = DockStyle.Right;
            this.panel18.Location = new System.Drawing.Point(651, 0);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(401, 130);
            this.panel18.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(69, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Reference No.";
            // 
            // label4
            // 
            this.label4.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(69, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 15);
            this.label4.TabIndex = 5;
            this.label4.Text = "Reference Date";
            // 
            // refDatePicker
            // 
            this.refDatePicker.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left));
            this.refDatePicker.Enabled = false;
            this.refDatePicker.Format = DateTimePickerFormat.Custom;
            this.refDatePicker.Location = new System.Drawing.Point(169, 63);
            this.refDatePicker.Name = "refDatePicker";
            this.refDatePicker.Size = new System.Drawing.Size(200, 23);
            this.refDatePicker.TabIndex = 10;
            // 
            // refNoText
            // 
            this.refNoText.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left));
            this.refNoText.Location = new System.Drawing.Point(169, 25);
            this.refNoText.Name = "refNoText";
            this.refNoText.ReadOnly = true;
            this.refNoText.Size = new System.Drawing.Size(200, 23);
            this.refNoText.TabIndex = 6;
            this.refNoText.TextAlign = HorizontalAlignment.Right;
            // 
            // customerText
            // 
            this.customerText.Location = new System.Drawing.Point(89, 22);
            this.customerText.Name = "customerText";
            this.customerText.ReadOnly = true;
            this.customerText.Size = new System.Drawing.Size(551, 23);
            this.customerText.TabIndex = 11;
            // 
            // customerAddressText
            // 
            this.customerAddressText.Location = new System.Drawing.Point(89, 55);
            this.customerAddressText.Multiline = true;
            this.customerAddressText.Name = "customerAddressText";
            this.customerAddressText.ReadOnly = true;
            this.customerAddressText.Size = new System.Drawing.Size(551, 57);
            this.customerAddressText.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Address";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Customer";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 15);
            this.label5.TabIndex = 3;
            this.label5.Text = "Search:";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label5);
            this.panel8.Controls.Add(this.searchText);
            this.panel8.Dock = DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(226, 130);
            this.panel8.TabIndex = 3;
            // 
            // searchText
            // 
            this.searchText.Location = new System.Drawing.Point(10, 101);
            this.searchText.Name = "searchText";
            this.searchText.Size = new System.Drawing.Size(180, 23);
            this.searchText.TabIndex = 2;
            this.searchText.TextChanged += new System.EventHandler(this.searchText_TextChanged);
            // 
            // panel17
            // 
            this.panel17.Dock = DockStyle.Right;
            this.panel17.Location = new System.Drawing.Point(216, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(10, 949);
            this.panel17.TabIndex = 1;
            // 
            // panel16
            // 
            this.panel16.Dock = DockStyle.Left;
            this.panel16.Location = new System.Drawing.Point(0, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(10, 949);
            this.panel16.TabIndex = 0;
            // 
            // DateCol
            // 
            dataGridViewCellStyle26.Format = "d";
            dataGridViewCellStyle26.NullValue = null;
            this.DateCol.DefaultCellStyle = dataGridViewCellStyle26;
            this.DateCol.DataPropertyName = "RefDate";
            this.DateCol.HeaderText = "Date";
            this.DateCol.Name = "DateCol";
            this.DateCol.ReadOnly = true;
            // 
            // RefNoCol
            // 
            this.RefNoCol.DataPropertyName = "RefNo";
            this.RefNoCol.HeaderText = "Ref No.";
            this.RefNoCol.Name = "RefNoCol";
            this.RefNoCol.ReadOnly = true;
            // 
            // recordsDGV
            // 
            this.recordsDGV.AllowUserToAddRows = false;
            this.recordsDGV.AllowUserToDeleteRows = false;
            this.recordsDGV.AllowUserToResizeColumns = false;
            this.recordsDGV.AllowUserToResizeRows = false;
            this.recordsDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.recordsDGV.BackgroundColor = SystemColors.ButtonFace;
            this.recordsDGV.BorderStyle = BorderStyle.None;
            this.recordsDGV.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.recordsDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.recordsDGV.Columns.AddRange(new DataGridViewColumn[] {
            this.RefNoCol,
            this.DateCol});
            this.recordsDGV.Dock = DockStyle.Fill;
            this.recordsDGV.Location = new System.Drawing.Point(10, 0);
            this.recordsDGV.MultiSelect = false;
            this.recordsDGV.Name = "recordsDGV";
            this.recordsDGV.ReadOnly = true;
            this.recordsDGV.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.recordsDGV.RowHeadersVisible = false;
            this.recordsDGV.RowTemplate.Height = 25;
            this.recordsDGV.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.recordsDGV.Size = new System.Drawing.Size(206, 949);
            this.recordsDGV.TabIndex = 2;
            this.recordsDGV.CellClick += new DataGridViewCellEventHandler(this.recordsDGV_CellClick);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.recordsDGV);
            this.panel9.Controls.Add(this.panel17);
            this.panel9.Controls.Add(this.panel16);
            this.panel9.Dock = DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 130);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(226, 949);
            this.panel9.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel9);
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(226, 1079);
            this.panel1.TabIndex = 3;
            // 
            // ResultsControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ResultsControl";
            this.Size = new System.Drawing.Size(1278, 1079);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImage)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thermoImage)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refTrackBar)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThermoTrackBar)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.reportBindingNavigator)).EndInit();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            ((ISupportInitialize)(this.infraredAnomallyBindingSource)).EndInit();
            this.panel14.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView2)).EndInit();
            ((ISupportInitialize)(this.dataGridView3)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((ISupportInitialize)(this.recordsDGV)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private TabPage tabPage2;
        private Label label6;
        private PictureBox refImage;
        private Panel panel12;
        private Panel panel7;
        private PictureBox thermoImage;
        private Label label8;
        private TextBox reportNoText;
        private Label label9;
        private Label label11;
        private Panel panel10;
        private Label label7;
        private TrackBar refTrackBar;
        private Panel panel6;
        private TrackBar ThermoTrackBar;
        private Panel panel4;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox previousText;
        private TextBox afterText;
        private TextBox beforeText;
        private Label label10;
        private Panel panel11;
        private TabPage tabPage1;
        private Panel panel21;
        private TabControl tabControl1;
        /// <summary>
        /// Navigator over the report binding source; SetRecord assigns its source and its
        /// item-click handler.
        /// </summary>
        private CoreBindingNavigator2 reportBindingNavigator;
        private Panel panel20;
        private Label label23;
        /// <summary>
        /// Typed to InfraredAnomaly at design time.
        /// </summary>
        private BindingSource infraredAnomallyBindingSource;
        /// <summary>
        /// The designer gives it a height of 0 and places it at x 1640, beyond panel19's 1052-pixel
        /// width; button2 is the PDF button that is wired.
        /// </summary>
        private Button addReportBtn;
        /// <summary>
        /// Height 0 and placed at x 1760; button3 is the Save button wired to button1_Click.
        /// </summary>
        private Button button1;
        private Panel panel14;
        private Panel panel5;
        private Panel panel15;
        private TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Hotspot grid; the code addresses its columns by index (2, 3, 4, 6, 7, 8), so they must
        /// stay in the designer's order.
        /// </summary>
        private DataGridView dataGridView2;
        /// <summary>
        /// Subject grid, bound to the current report's Subjects list.
        /// </summary>
        private DataGridView dataGridView3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Brand;
        private DataGridViewTextBoxColumn WireSizeCol;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Remarks;
        private Panel panel13;
        private Panel panel3;
        private Panel panel19;
        private Panel panel2;
        /// <summary>
        /// Placed at x 1660, past tabPage2's 1044-pixel width; inspectorCombo2 is the inspector
        /// combo that the code fills.
        /// </summary>
        private ComboBox inspectorCombo;
        private Label label22;
        private TextBox witnessText;
        private Label label24;
        private TextBox dateText;
        private TextBox byText;
        private Label label18;
        private Label label17;
        private Label label16;
        private Label label5;
        private Panel panel8;
        private TextBox searchText;
        private Panel panel17;
        private Panel panel16;
        private DataGridViewTextBoxColumn DateCol;
        private DataGridViewTextBoxColumn RefNoCol;
        /// <summary>
        /// Read-only grid with full-row selection; its first column holds the reference number that
        /// the click handler reads.
        /// </summary>
        private DataGridView recordsDGV;
        private Panel panel9;
        private Panel panel1;
        private ComboBox reviewerCombo;
        private Label label25;
        private ComboBox inspectorCombo2;
        private Label label12;
        private TextBox textBox1;
        private TextBox actionText;
        private TextBox recoText;
        private TextBox evalText;
        private TextBox locationText;
        private TextBox compText;
        private TextBox equipText;
        private Label label13;
        private Label label21;
        private Label label20;
        private Label label19;
        private Label label14;
        private Label label15;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private Panel panel22;
        private Panel panel18;
        private Label label3;
        private Label label4;
        private DateTimePicker refDatePicker;
        private TextBox refNoText;
        private TextBox customerText;
        private TextBox customerAddressText;
        private Label label2;
        private Label label1;
        /// <summary>
        /// PDF button; disabled at design time and after each record click until
        /// SetEnabledIfApproved runs.
        /// </summary>
        private Button button2;
        private Button button3;
        /// <summary>
        /// Ticked for Set or Approved; SaveRecordStatus turns its state into the stored status.
        /// </summary>
        private CheckBox approvalCheckbox;
        private DataGridViewTextBoxColumn AnomalyHotSpotCol;
        private DataGridViewTextBoxColumn AnomalyDescCol;
        private DataGridViewTextBoxColumn AnomalyTempCol;
        private DataGridViewTextBoxColumn AnomalyTCol;
        private DataGridViewTextBoxColumn AnomalyTempDiffCol;
        private DataGridViewTextBoxColumn AnomalyEmissivityCol;
        private DataGridViewTextBoxColumn AnomalyStageCol;
        /// <summary>
        /// Hidden column at index 7 that holds the hotspot's AnomalyId.
        /// </summary>
        private DataGridViewTextBoxColumn AnomalyLabelCol;
        /// <summary>
        /// Unbound, read-only column at index 8; the category label is written into it by code.
        /// </summary>
        private DataGridViewTextBoxColumn CategoryCol;
    }
}
