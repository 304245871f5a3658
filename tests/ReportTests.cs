/*
 * Exercises the Reports screen, ResultsControl, end to end against a freshly reset database. The
 * covered behavior includes loading a record found by search, grading hotspots from their
 * temperature rise, saving reports, summaries and approval status, and numbering reports per type.
 * It also covers deleting through the navigator, locking approved reports, saving dates, people
 * and images, and adding rows through the grids' blank rows. Most tests enter through OpenRecord,
 * which opens the screen for a report type, filters to exactly one record, and waits until panel3
 * is enabled before report controls are touched. The last test calls the report service from the
 * service container directly to fix the grade bands.
 */
using Melvinor.Services.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using SmartInfraredSystem;
using static Fixture;

public class ReportTests
{
    /// <summary>
    /// Opens the Reports screen of the type on a new main window and picks the record found by
    /// the search text.
    /// </summary>
    private static async Task<ResultsControl> OpenRecord(Form1 form, ReportType type, string search)
    {
        var control = Open<ResultsControl>(form, "Reports", type.ToString());
        Get<TextBox>(control, "searchText").Text = search;
        var records = Get<DataGridView>(control, "recordsDGV");
        // The search must narrow the grid to one row, so callers pass text that matches a single
        // record.
        Assert.Equal(1, records.Rows.Count);
        Call(control, "recordsDGV_CellClick", records, new DataGridViewCellEventArgs(0, 0));
        // Loading is asynchronous; panel3 becoming enabled marks the record as ready for edits.
        await Until(() => Get<Panel>(control, "panel3").Enabled);
        return control;
    }

    [Fact]
    public void GradesAHotspotAndSendsTheReportForApproval()
    {
        Reset();
        var record = AddRecord();
        using (var db = new melvinordbContext(Program.ConnectionString))
        {
            // One Boiler report, inspected by ian, with a single ungraded hotspot H1.
            db.InfraredReports.Add(new InfraredReport { InfraredId = record.Id, Type = ReportType.Boiler, Equipment = "Boiler 1", InspectedBy = db.Users.Single(x => x.Username == "ian").Id, Hotspots = { new InfraredHotspot { Hotspot = "H1" } } });
            db.SaveChanges();
        }

        Run(async () =>
        {
            var services = Program.BuildServices();
            var form = services.GetRequiredService<Form1>();
            form.Show();
            var control = await OpenRecord(form, ReportType.Boiler, "acme");
            Assert.Equal("Boiler 1", Get<TextBox>(control, "equipText").Text);
            Assert.Equal("Ian Inspector", Get<ComboBox>(control, "inspectorCombo2").Text);

            var hotspot = Get<DataGridView>(control, "dataGridView2").Rows[0];
            // Cells 2 and 3 hold the two temperatures. Their difference, 65.5 - 30.0 = 35.5, falls
            // in the serious band, so the expected results are Stage 3 and SERIOUS, with the rise
            // shown as the string 35.5.
            hotspot.Cells[2].Value = 65.5;
            hotspot.Cells[3].Value = 30.0;
            // Grading finishes asynchronously, so the test waits on the label cell before checking
            // the rise and stage cells.
            await Until(() => "SERIOUS".Equals(hotspot.Cells[8].Value));
            Assert.Equal("35.5", hotspot.Cells[4].Value);
            Assert.Equal("Stage 3", hotspot.Cells[6].Value);

            // Checking approval before saving is what puts the record on the For Approval list
            // checked below.
            Get<CheckBox>(control, "approvalCheckbox").Checked = true;
            Get<Button>(control, "button3").PerformClick();
            await Until(() => Messages.Any());
            Assert.Contains("Changes saved successfully.", Messages.Last());

            using var db = new melvinordbContext(Program.ConnectionString);
            var saved = db.InfraredHotspots.Single();
            // Grade 3 is stored on the hotspot and also on the report's single summary.
            Assert.Equal(3, saved.AnomalyId);
            Assert.Equal(3, db.InfraredSummaries.Single().AnomalyId);

            var approvals = Open<ApprovalListControl>(form, "For Approval");
            var boiler = Get<DataGridView>(Get<SplitContainer>(approvals, "splitContainer1").Panel1.Controls.OfType<ApprovalControl>().Single(), "recordsDGV");
            // The Boiler approval grid is in Panel1 and loads asynchronously, so the wait covers
            // rows that are bound to status objects.
            await Until(() => boiler.Rows.Count > 0 && boiler.Rows[0].DataBoundItem is InfraredRecordStatus);
            Assert.Equal(record.Id, ((InfraredRecordStatus)boiler.Rows[0].DataBoundItem).RecordId);
        });
    }

    [Fact]
    public void SavingNumbersReportsPerTypeAndTheNavigatorDeletesOneWithItsSummary()
    {
        Reset();
        var record = AddReports(ReportType.Boiler, ReportStatus.Pending);
        using (var db = new melvinordbContext(Program.ConnectionString))
        {
            // ReportNo is cleared on the seeded reports so the save has to number them itself.
            db.InfraredReports.ToList().ForEach(x => x.ReportNo = null);
            // An AfterPM report on the same record shows that numbering is counted separately for
            // each type.
            db.InfraredReports.Add(new InfraredReport { InfraredId = record.Id, Type = ReportType.AfterPM });
            db.SaveChanges();
        }

        Run(async () =>
        {
            var form = Program.BuildServices().GetRequiredService<Form1>();
            form.Show();
            var control = await OpenRecord(form, ReportType.Boiler, "2026");
            Get<Button>(control, "button3").PerformClick();
            await Until(() => Messages.Any());
            using (var db = new melvinordbContext(Program.ConnectionString))
            {
                // The Boiler reports become 1 and 2 in Id order, and the lone AfterPM report
                // becomes 1.
                Assert.Equal(new int?[] { 1, 2 }, db.InfraredReports.Where(x => x.Type == ReportType.Boiler).OrderBy(x => x.Id).Select(x => x.ReportNo).ToArray());
                Assert.Equal(1, db.InfraredReports.Single(x => x.Type == ReportType.AfterPM).ReportNo);
            }

            var reports = Get<BindingSource>(control, "infraredReportBindingSource");
            // Clicking the record again reloads it and replaces the binding source. The wait
            // detects the new instance, and the variable is then re-read so the position change
            // applies to the live one.
            Call(control, "recordsDGV_CellClick", Get<DataGridView>(control, "recordsDGV"), new DataGridViewCellEventArgs(0, 0));
            await Until(() => Get<BindingSource>(control, "infraredReportBindingSource") != reports);
            reports = Get<BindingSource>(control, "infraredReportBindingSource");
            reports.Position = 0;
            int deleted = ((InfraredReport)reports.Current).Id;
            var navigator = Get<CoreBindingNavigator2>(control, "reportBindingNavigator");
            // OnItemClicked is raised with the delete item to act as a click on the navigator's
            // delete button. The confirmation text must appear exactly once.
            Call(navigator, "OnItemClicked", new ToolStripItemClickedEventArgs(navigator.Items["bindingNavigatorDeleteItem"]));
            Assert.Single(Messages, x => x.Contains("Are you sure you want to delete this record?"));
            using (var db = new melvinordbContext(Program.ConnectionString))
            {
                // Both the report and its summary are gone, which leaves one Boiler report.
                Assert.False(db.InfraredReports.Any(x => x.Id == deleted));
                Assert.False(db.InfraredSummaries.Any(x => x.ReportId == deleted));
                Assert.Single(db.InfraredReports.Where(x => x.Type == ReportType.Boiler));
            }
        });
    }

    [Fact]
    public void SavingKeepsOneSummaryPerReportAndTheStatusDecidesTheCheckboxAndThePdfButton()
    {
        Reset();
        var record = AddRecord();
        AddRecord(20260002);
        Run(async () =>
        {
            var form = Program.BuildServices().GetRequiredService<Form1>();
            form.Show();
            var control = await OpenRecord(form, ReportType.Boiler, "20260001");
            var save = Get<Button>(control, "button3");
            save.PerformClick();
            // Waiting on an exact message count keeps the two saves apart.
            await Until(() => Messages.Count == 1);
            save.PerformClick();
            await Until(() => Messages.Count == 2);
            using (var db = new melvinordbContext(Program.ConnectionString))
            {
                // A second save must not add summaries: the report ids and the summaries' report
                // ids match one to one.
                Assert.Equal(db.InfraredReports.Select(x => x.Id).ToArray(), db.InfraredSummaries.Select(x => x.ReportId.Value).ToArray());
                // Saving with the approval box unchecked leaves the status at NotApproved.
                Assert.Equal(ReportStatus.NotApproved, db.InfraredRecordStatus.Single().Status);
                // Set is written straight to the database, and the record is reopened to see how
                // the screen reacts.
                db.InfraredRecordStatus.Single().Status = ReportStatus.Set;
                db.SaveChanges();
            }

            control = await OpenRecord(form, ReportType.Boiler, "20260001");
            // Under Set the box shows checked and button2, the PDF button, stays disabled.
            Assert.True(Get<CheckBox>(control, "approvalCheckbox").Checked);
            Assert.False(Get<Button>(control, "button2").Enabled);
            using (var db = new melvinordbContext(Program.ConnectionString))
            {
                db.InfraredRecordStatus.Single().Status = ReportStatus.Approved;
                db.SaveChanges();
            }

            control = await OpenRecord(form, ReportType.Boiler, "20260001");
            // Under Approved the box stays checked but is locked, and the PDF button is enabled.
            Assert.True(Get<CheckBox>(control, "approvalCheckbox").Checked);
            Assert.False(Get<CheckBox>(control, "approvalCheckbox").Enabled);
            Assert.True(Get<Button>(control, "button2").Enabled);

            // The approved report's pictures are locked, and saving keeps it approved.
            Call(control, "thermoImage_Click", null, EventArgs.Empty);
            // Pasting is refused on an approved report, and a warning message is shown.
            Assert.False((bool)Call(control, "HandlePasteImage"));
            Assert.Contains("This image might be locked.", Messages.Last());
            Get<Button>(control, "button3").PerformClick();
            // The wait looks for the save message specifically, because earlier messages are
            // already in the list.
            await Until(() => Messages.Last().Contains("Changes saved"));
            using (var db = new melvinordbContext(Program.ConnectionString))
                Assert.Equal(ReportStatus.Approved, db.InfraredRecordStatus.Single().Status);

            // A record with no status after it can be sent for approval.
            Get<TextBox>(control, "searchText").Text = "20260002";
            await PickRecord(control, 0, "20260002");
            // 20260002 has no status row, so its approval box is enabled.
            Assert.True(Get<CheckBox>(control, "approvalCheckbox").Enabled);
        });
    }

    [Fact]
    public void FieldsDatesPeopleAndImagesAreSavedToTheReport()
    {
        Reset();
        AddRecord();
        Run(async () =>
        {
            var form = Program.BuildServices().GetRequiredService<Form1>();
            form.Show();
            var control = await OpenRecord(form, ReportType.Boiler, "acme");
            var before = Get<TextBox>(control, "beforeText");
            // TextBoxDate_Click ties the shared dateTimePicker to the clicked box. The partial
            // text 03/1 is then replaced by the picked day.
            Call(control, "TextBoxDate_Click", before, EventArgs.Empty);
            before.Text = "03/1";
            PickDay(Get<DateTimePicker>(control, "dateTimePicker"), new DateTime(2026, 3, 15));
            Assert.Equal("03/15/2026", before.Text);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The after date is picked under en-GB and the culture is restored right after. The
            // stored value must still be April 20.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
            Call(control, "TextBoxDate_Click", Get<TextBox>(control, "afterText"), EventArgs.Empty);
            PickDay(Get<DateTimePicker>(control, "dateTimePicker"), new DateTime(2026, 4, 20));
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            Get<ComboBox>(control, "inspectorCombo2").SelectedIndex = 1;
            Get<ComboBox>(control, "reviewerCombo").SelectedIndex = 1;
            Get<TabControl>(control, "tabControl1").SelectedIndex = 1;
            // Focus goes into equipText and then leaves it after typing, so the edit is finished
            // before the navigator's save item is invoked.
            Get<TextBox>(control, "equipText").Focus();
            Get<TextBox>(control, "equipText").Text = "Boiler 9";
            Get<TextBox>(control, "locationText").Focus();
            var navigator = Get<CoreBindingNavigator2>(control, "reportBindingNavigator");
            Call(control, "ReportBindingNavigator_ItemClicked", navigator, new ToolStripItemClickedEventArgs(navigator.Items["naviSaveBtn"]));

            var thermo = Get<PictureBox>(control, "thermoImage");
            thermo.Image = new Bitmap(400, 300);
            // OnPictureBoxImageChanged is called by hand after the image is set. The image width
            // it leaves is the base for the zoom check.
            Call(control, "OnPictureBoxImageChanged", thermo);
            int width = thermo.Image.Width;
            // A trackbar value of 200 is expected to make the box twice the image width.
            Get<TrackBar>(control, "ThermoTrackBar").Value = 200;
            Assert.Equal(2 * width, thermo.Width);

            using var db = new melvinordbContext(Program.ConnectionString);
            var report = db.InfraredReports.Single();
            Assert.Equal("March 15, 2026", report.BeforeDate?.ToString("MMMM dd, yyyy"));
            Assert.Equal("April 20, 2026", report.AfterDate?.ToString("MMMM dd, yyyy"));
            Assert.Equal("Boiler 9", report.Equipment);
            Assert.Equal(db.Users.Single(x => x.Username == "ian").Id, report.InspectedBy);
            Assert.Equal(db.Users.Single(x => x.Username == "rita").Id, report.EvaluationBy);
            // ImageA holds the thermoImage bytes, and their width must match the image that was
            // displayed.
            Assert.Equal(width, Image.FromStream(new MemoryStream(report.ImageA)).Width);
        });
    }

    [Fact]
    public void PickingAnotherRecordLoadsItAndTheHotspotGridFollowsTheNavigator()
    {
        Reset();
        AddReports(ReportType.Boiler, ReportStatus.NotApproved);
        var second = AddReports(ReportType.Boiler, ReportStatus.NotApproved, 20260002);
        using (var db = new melvinordbContext(Program.ConnectionString))
        {
            // A third Boiler report on the second record, numbered 3.
            db.InfraredReports.Add(new InfraredReport { InfraredId = second.Id, Type = ReportType.Boiler, ReportNo = 3 });
            db.SaveChanges();
        }
        Run(async () =>
        {
            var form = Program.BuildServices().GetRequiredService<Form1>();
            form.Show();
            var control = await OpenRecord(form, ReportType.Boiler, "20260001");
            Get<TextBox>(control, "searchText").Text = "20260002";
            await PickRecord(control, 0, "20260002");
            var reports = Get<BindingSource>(control, "infraredReportBindingSource");
            // All three bound reports belong to the second record.
            Assert.Equal(new int?[] { second.Id, second.Id, second.Id }, reports.Cast<InfraredReport>().Select(x => x.InfraredId));

            var hotspots = Get<DataGridView>(control, "dataGridView2");
            Assert.Equal("H1", hotspots.Rows[0].Cells[0].Value);
            Call(control, "TextBoxDate_Click", Get<TextBox>(control, "afterText"), EventArgs.Empty);
            // The after date is set while the first report is current.
            PickDay(Get<DateTimePicker>(control, "dateTimePicker"), new DateTime(2026, 4, 20));
            reports.Position = 1;
            // Moving the position switches the hotspot grid to the second report's hotspots.
            Assert.Equal("H2", hotspots.Rows[0].Cells[0].Value);
            Get<Button>(control, "button3").PerformClick();
            await Until(() => Messages.Any());
            using var db = new melvinordbContext(Program.ConnectionString);
            // Saving adds no hotspots: there are still H1 and H2 for each of the two seeded
            // records.
            Assert.Equal(new[] { "H1", "H2", "H1", "H2" }, db.InfraredHotspots.OrderBy(x => x.Id).Select(x => x.Hotspot).ToArray());
            // Only the report that was current when the date was picked gets it; the other two
            // stay null.
            Assert.Equal(new[] { "04/20/2026", null, null }, db.InfraredReports.Where(x => x.InfraredId == second.Id).OrderBy(x => x.Id).ToList().Select(x => x.AfterDate?.ToString("MM/dd/yyyy")));
        });
    }

    [Fact]
    public void TheSummaryTakesTheHighestGradedHotspotOverAnUngradedOne()
    {
        Reset();
        var record = AddRecord();
        using (var db = new melvinordbContext(Program.ConnectionString))
        {
            db.InfraredReports.Add(new InfraredReport { InfraredId = record.Id, Type = ReportType.Boiler, Hotspots = { new InfraredHotspot { Hotspot = "H1", AnomalyId = 3 }, new InfraredHotspot { Hotspot = "H2" } } });
            db.SaveChanges();
        }
        Run(async () =>
        {
            var form = Program.BuildServices().GetRequiredService<Form1>();
            form.Show();
            var control = await OpenRecord(form, ReportType.Boiler, "acme");
            // H1 is graded 3 and H2 is ungraded, so the summary must take 3 rather than be left
            // empty by H2.
            Get<Button>(control, "button3").PerformClick();
            await Until(() => Messages.Any());
            using var db = new melvinordbContext(Program.ConnectionString);
            Assert.Equal(3, db.InfraredSummaries.Single().AnomalyId);
        });
    }

    [Fact]
    public void AHotspotAndABreakerAreAddedInTheGridsBlankRows()
    {
        Reset();
        AddReports(ReportType.Boiler, ReportStatus.NotApproved);
        Run(async () =>
        {
            var form = Program.BuildServices().GetRequiredService<Form1>();
            form.Show();
            var control = await OpenRecord(form, ReportType.Boiler, "acme");
            var hotspots = Get<DataGridView>(control, "dataGridView2");
            // An empty entry typed into the blank row must not create a hotspot. The short delay
            // lets the grid settle before the real entry.
            TypeInNewRow(hotspots, "");
            await Task.Delay(100);
            TypeInNewRow(hotspots, "H9");
            TypeInNewRow(Get<DataGridView>(control, "dataGridView3"), "Feeder 9");
            Get<Button>(control, "button3").PerformClick();
            await Until(() => Messages.Any());
            using var db = new melvinordbContext(Program.ConnectionString);
            // The first report by Id holds the seeded H1 and Main breaker, so each new row is
            // expected to follow them.
            var report = db.InfraredReports.Include(x => x.Hotspots).Include(x => x.Subjects).OrderBy(x => x.Id).First();
            Assert.Equal(new[] { "H1", "H9" }, report.Hotspots.OrderBy(x => x.Id).Select(x => x.Hotspot));
            Assert.Equal(new[] { "Main breaker", "Feeder 9" }, report.Subjects.OrderBy(x => x.Id).Select(x => x.Description));
        });
    }

    [Fact]
    public void TemperatureRiseGradesIntoTheCategoryOfItsBand()
    {
        Reset();
        var service = Program.BuildServices().GetRequiredService<IReportService>();
        // Traced bands: -3 and 10 are ADVISORY, 10.5 and 20 are INTERMEDIATE, 40 is SERIOUS, and
        // 40.1 is IMMEDIATE. Each upper bound therefore belongs to the lower band, and a negative
        // rise still grades as ADVISORY.
        var grades = new[] { -3, 10, 10.5, 20, 40, 40.1 }.Select(x => service.GetAnomalyAsync(x).Result.Label);
        Assert.Equal(new[] { "ADVISORY", "ADVISORY", "INTERMEDIATE", "INTERMEDIATE", "SERIOUS", "IMMEDIATE" }, grades);
    }
}
