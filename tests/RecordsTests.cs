/*
 * Opens the Records screen, ApprovedControl, with two records for a customer and one record
 * without a customer. It checks that the grid shows the customer name and reference, and that
 * typing in the search box filters the bound list by reference digits or by customer name,
 * ignoring case.
 */
using Microsoft.Extensions.DependencyInjection;
using SmartInfraredSystem;
using static Fixture;

public class RecordsTests
{
    [Fact]
    public void ListsTheRecordsWithTheirCustomerAndSearchesThem()
    {
        Reset();
        AddRecord(20260001);
        AddRecord(20260002);
        using (var db = new melvinordbContext(Program.ConnectionString))
        {
            db.InfraredRecords.Add(new InfraredRecord { Refno = 20260003, Refdate = DateTime.Now });
            db.SaveChanges();
        }
        Run(async () =>
        {
            var form = Program.BuildServices().GetRequiredService<Form1>();
            form.Show();
            var control = Open<ApprovedControl>(form, "Records");
            var grid = Get<DataGridView>(control, "recordsDGV");
            Assert.Equal("Acme Power", grid.Rows[0].Cells["CustomerCol"].FormattedValue);
            Assert.Equal(20260001, grid.Rows[0].Cells["RefNoCol"].Value);

            Get<TextBox>(control, "searchTextBox").Text = "0002";
            // The text 0002 matches only 20260002.
            Assert.Equal(20260002, ((List<InfraredRecord>)grid.DataSource).Single().Refno);
            Get<TextBox>(control, "searchTextBox").Text = "acme";
            // The text acme matches both of Acme Power's records but not the record without a
            // customer.
            Assert.Equal(2, ((List<InfraredRecord>)grid.DataSource).Count);
        });
    }
}
