/*
 * Drives the New Record screen, EntryControl1_old, on a main form taken from the program's service
 * container. The first test covers reference numbering: the proposed reference is the current year
 * followed by a four-digit counter, and the counter advances after a save. It also checks that a
 * save without a customer is refused and adds no record. The second test seeds three records and
 * checks that picking one loads its customer, its reports and each report's hotspots. It also
 * checks that the navigator's add button creates a report saved with the record, and that a
 * single-report record shows its inspector.
 */
using Microsoft.Extensions.DependencyInjection;
using SmartInfraredSystem;
using static Fixture;

public class NewRecordTests
{
    [Fact]
    public void SavesTheProposedReferenceForThePickedCustomerAndRefusesNoCustomer()
    {
        Reset();
        Run(async () =>
        {
            var form = Program.BuildServices().GetRequiredService<Form1>();
            form.Show();
            var control = Open<EntryControl1_old>(form, "New Record");
            var refNo = Get<TextBox>(control, "refNoText");
            var customers = Get<ComboBox>(control, "customerComboBox");
            // With no records yet, the proposal is the year plus 0001, for example 20260001 in
            // 2026.
            Assert.Equal(DateTime.Now.Year + "0001", refNo.Text);

            customers.SelectedIndex = 0;
            // Picking the first customer fills the address box from that customer.
            Assert.Equal("12 Main St, Springfield", Get<TextBox>(control, "customerAddressText").Text);
            Get<Button>(control, "saveBtn").PerformClick();
            Assert.Contains("Changes saved successfully.", Messages.Last());
            // After a successful save the proposal moves on to the next counter, 0002.
            Assert.Equal(DateTime.Now.Year + "0002", refNo.Text);
            var record = InfraredRecord.GetRecords().Single();
            Assert.Equal("Acme Power", record.Customer.Name);
            // The records grid shows the saved record in its first row, with the reference in cell
            // 0.
            Assert.Equal(record.Refno, Get<DataGridView>(control, "recordsDGV").Rows[0].Cells[0].Value);

            // A SelectedIndex of -1 clears the customer, so the save must fail and the record
            // count stays at one.
            customers.SelectedIndex = -1;
            Get<Button>(control, "saveBtn").PerformClick();
            Assert.Contains("Error saving changes", Messages.Last());
            Assert.Single(InfraredRecord.GetRecords());
        });
    }

    [Fact]
    public void PickingARecordShowsItsCustomerAndReportsAndTheNextRecordAfterIt()
    {
        Reset();
        AddReports(ReportType.Boiler, ReportStatus.NotApproved);
        // AddReports returns the record it created; its Id identifies the second record's reports
        // below.
        var second = AddReports(ReportType.Boiler, ReportStatus.NotApproved, 20260002);
        // The third record has a single report, inspected by ian.
        AddReport(20260003, "ian");
        Run(async () =>
        {
            var form = Program.BuildServices().GetRequiredService<Form1>();
            form.Show();
            var control = Open<EntryControl1_old>(form, "New Record");
            await PickRecord(control, 0, "20260001");
            Assert.Equal("Acme Power", Get<ComboBox>(control, "customerComboBox").Text);
            Assert.Equal("12 Main St, Springfield", Get<TextBox>(control, "customerAddressText").Text);

            await PickRecord(control, 1, "20260002");
            var reports = Get<BindingSource>(control, "infraredReportBindingSource");
            // Both bound reports must belong to the second record, not to the first one picked.
            Assert.Equal(new int?[] { second.Id, second.Id }, reports.Cast<InfraredReport>().Select(x => x.InfraredId));
            reports.Position = 1;
            var hotspots = Get<DataGridView>(control, "dataGridView2");
            Assert.Equal("H2", hotspots.Rows[0].Cells[0].Value);
            // Moving the report position rebinds the hotspot grid to that report. The anomaly
            // label column shows the hotspot's grade as text.
            Assert.Equal("SERIOUS", hotspots.Rows[0].Cells["AnomallyLabelCol"].FormattedValue);

            // The navigator's "+" adds a report of the record, saved with it.
            var navigator = Get<CoreBindingNavigator2>(control, "reportBindingNavigator");
            // The add button is taken as the item placed just before the navigator's delete item.
            var add = navigator.Items[navigator.Items.IndexOf(navigator.DeleteItem) - 1];
            Assert.True(add.Enabled);
            add.PerformClick();
            reports.Position = 2;
            ((InfraredReport)reports.Current).Equipment = "Pump 9";
            // Index 1 in the inspector list is expected to be the user ina, as the database check
            // below confirms.
            Get<ComboBox>(control, "inspectorCombo").SelectedIndex = 1;
            Call(control, "button1_Click", null, EventArgs.Empty);
            Assert.Contains("Changes saved successfully.", Messages.Last());
            using var db = new melvinordbContext(Program.ConnectionString);
            // The two seeded reports plus the one added through the navigator.
            Assert.Equal(3, db.InfraredReports.Count(x => x.InfraredId == second.Id));
            // Ordering by Id makes the report added last the final element.
            var added = db.InfraredReports.Where(x => x.InfraredId == second.Id).OrderBy(x => x.Id).ToList().Last();
            Assert.Equal(("Pump 9", db.Users.Single(x => x.Username == "ina").Id), (added.Equipment, added.InspectedBy.Value));

            // A record with one report shows its inspector.
            await PickRecord(control, 2, "20260003");
            Assert.Equal("Ian Inspector", Get<ComboBox>(control, "inspectorCombo").Text);
        });
    }
}
