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
            Assert.Equal(DateTime.Now.Year + "0001", refNo.Text);

            customers.SelectedIndex = 0;
            Assert.Equal("12 Main St, Springfield", Get<TextBox>(control, "customerAddressText").Text);
            Get<Button>(control, "saveBtn").PerformClick();
            Assert.Contains("Changes saved successfully.", Messages.Last());
            Assert.Equal(DateTime.Now.Year + "0002", refNo.Text);
            var record = InfraredRecord.GetRecords().Single();
            Assert.Equal("Acme Power", record.Customer.Name);
            Assert.Equal(record.Refno, Get<DataGridView>(control, "recordsDGV").Rows[0].Cells[0].Value);

            customers.SelectedIndex = -1;
            Get<Button>(control, "saveBtn").PerformClick();
            Assert.Contains("Error saving changes", Messages.Last());
            Assert.Single(InfraredRecord.GetRecords());
        });
    }
}
