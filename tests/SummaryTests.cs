/*
 * Exercises the Boiler summary screen over seeded pending Boiler reports. Selecting the first
 * record fills a read-only grid of findings taken from reports and an editable grid of findings
 * entered by hand. Edits in the hand grid reach the database through the end-edit handler, a new
 * row can be typed and given an anomaly level, and the delete button removes a hand entry. Each
 * database check opens its own context so it reads what was actually saved.
 */
using Microsoft.Extensions.DependencyInjection;
using SmartInfraredSystem;
using static Fixture;

public class SummaryTests
{
    [Fact]
    public void ShowsReportFindingsReadOnlyAndEditsAndDeletesTheOnesAddedByHand()
    {
        Reset();
        AddReports(ReportType.Boiler, ReportStatus.Pending);
        Run(async () =>
        {
            var form = Program.BuildServices().GetRequiredService<Form1>();
            form.Show();
            var control = Open<SummaryControl>(form, "Summary", "Boiler");
            Assert.Equal("Summary Boiler", form.Title);
            var records = Get<DataGridView>(control, "recordsDGV");
            // Handlers are called directly with the cell at column 0, row 0, the same event a user
            // click raises, which loads both detail grids.
            Call(control, "recordsDGV_CellClick", records, new DataGridViewCellEventArgs(0, 0));
            var fromReports = Get<DataGridView>(control, "dataGridView1");
            var byHand = Get<DataGridView>(control, "summaryDGV");
            // The hand grid fills later, so the test waits for a data source with rows before
            // asserting.
            await Until(() => byHand.DataSource != null && byHand.Rows.Count > 0);

            Assert.True(fromReports.ReadOnly);
            // The placeholder new row is skipped so only real findings are compared.
            Assert.Equal(new object[] { "Boiler 1", "Boiler 2" }, fromReports.Rows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow).Select(x => x.Cells["EquipCol2"].Value));
            Assert.Equal("Pump 7", byHand.Rows[0].Cells["EquipmentCol"].Value);

            byHand.Rows[0].Cells["LocationCol"].Value = "Boiler house";
            Call(control, "summaryDGV_CellEndEdit", byHand, new DataGridViewCellEventArgs(byHand.Columns["LocationCol"].Index, 0));
            // After the edit is committed, the report findings grid still shows its first anomaly
            // as SERIOUS.
            Assert.Equal("SERIOUS", fromReports.Rows[0].Cells["AnomalyCol2"].FormattedValue);
            using (var db = new melvinordbContext(Program.ConnectionString))
            {
                Assert.Equal("Boiler house", db.InfraredSummaries.Single(x => !x.FromReport).Location);
            }

            TypeInNewRow(byHand, "4");
            Pick(byHand, byHand.Rows[1].Cells["AnomalyCol"], "IMMEDIATE");
            Assert.Equal("IMMEDIATE", byHand.Rows[1].Cells["AnomalyCol"].FormattedValue);
            // Row 0 is made current, as a user click would do, before the delete click event is
            // raised.
            byHand.CurrentCell = byHand.Rows[0].Cells["DeleteCol"];
            Call(control, "summaryDGV_CellContentClick", byHand, new DataGridViewCellEventArgs(byHand.Columns["DeleteCol"].Index, 0));
            Assert.Contains("Record deleted successfully.", Messages.Last());
            using (var db = new melvinordbContext(Program.ConnectionString))
            {
                // With the original Pump 7 row deleted, the only hand entry left is the typed one,
                // holding report number 4 and anomaly id 4 for the IMMEDIATE level picked.
                var summary = db.InfraredSummaries.Single(x => !x.FromReport);
                Assert.Equal(4, summary.ReportNo);
                Assert.Equal(4, summary.AnomalyId);
            }
        });
    }
}
