/*
 * Tests three shared UI pieces on their own. The first is a drop-down button whose date picker is
 * placed on the button's form. The second is a set of Button extension methods that show or enable
 * a button by the signed-in user's position and by report approval status. The third is a PDF cell
 * event that draws a signature image. The security test signs in as carl before any extension
 * call, so every later assertion is about that user's position.
 */
using iTextSharp.text.pdf;
using SmartInfraredSystem;
using SmartInfraredSystem.Authentication;
using static Fixture;

public class LibraryTests
{
    [Fact]
    public void DateDropDownButtonTakesTheChosenDateAsItsText()
    {
        Run(async () =>
        {
            var form = new Form();
            var button = new DateDropDownButton();
            form.Controls.Add(button);
            form.Show();
            // Clicking opens the picker. The asserts require it to sit on the form itself, not
            // inside the button, with its top-left corner at the button's bottom-left corner.
            button.PerformClick();
            var picker = Get<DateTimePicker>(button, "_dateTimePicker");
            Assert.Same(form, picker.Parent);
            Assert.Equal(new Point(button.Left, button.Bottom), picker.Location);
            picker.Value = new DateTime(2026, 3, 15);
            // Setting Value alone updates the button text. Comparing against ToShortDateString
            // keeps the check valid under any culture.
            Assert.Equal(new DateTime(2026, 3, 15).ToShortDateString(), button.Text);
        });
    }

    [Fact]
    public void SecurityExtensionsShowAndEnableByPositionAndApproval()
    {
        Reset();
        using (var db = new melvinordbContext(Program.ConnectionString))
            Assert.True(UserSession.SignIn(db, "carl", "secret"));
        var button = new Button();
        // Neither Admin nor President matches carl's position, so the button ends up hidden.
        button.SetVisibleByPosition("Admin", "President");
        Assert.False(button.Visible);
        button.SetEnabledByPosition("Certified Thermographer - 1");
        Assert.True(button.Enabled);
        button.SetEnabledByPositionId((int)UserRoles.Inspector);
        Assert.False(button.Enabled);
        button.SetVisibleByPositionId((int)UserRoles.Approver);
        Assert.True(button.Visible);
        // With no position ids given, the button is expected to be hidden.
        button.SetVisibleByPositionId();
        Assert.False(button.Visible);
        button.SetEnabledIfApproved(ReportStatus.Approved);
        Assert.True(button.Enabled);
        // Only Approved enables the button; Set disables it again.
        button.SetEnabledIfApproved(ReportStatus.Set);
        Assert.False(button.Enabled);
    }

    [Fact]
    public void SignatureCellDrawsTheSignatureInItsCell()
    {
        var signature = new MemoryStream();
        new Bitmap(80, 40).Save(signature, System.Drawing.Imaging.ImageFormat.Png);
        var pdf = new MemoryStream();
        var document = new iTextSharp.text.Document();
        var writer = PdfWriter.GetInstance(document, pdf);
        document.Open();
        var table = new PdfPTable(1) { TotalWidth = 200, LockedWidth = true };
        // The cell event gets the writer and the PNG bytes of an 80 by 40 bitmap. The 60-point
        // fixed height gives the cell room to draw in.
        table.AddCell(new PdfPCell(new iTextSharp.text.Phrase("Approved by:")) { FixedHeight = 60, CellEvent = new SignatureCell(writer, signature.ToArray()) });
        table.WriteSelectedRows(0, -1, 50, 700, writer.DirectContent);
        document.Close();

        // Signature.x and Signature.y record where the image was placed. With the table written at
        // left 50 and top 700, the expected point is 100, 700.
        Assert.Equal((100f, 700f), (Signature.x, Signature.y));
        Assert.Contains("/Subtype/Image", System.Text.Encoding.ASCII.GetString(pdf.ToArray()));
        // The image is drawn outside any text object (BT ... ET).
        string content = System.Text.Encoding.ASCII.GetString(new PdfReader(pdf.ToArray()).GetPageContent(1));
        Assert.Contains(" Do", content);
        // The pattern matches BT, then any run of characters containing no ET, then " Do". So any
        // match would be an image drawn inside a text object.
        Assert.DoesNotMatch(@"BT((?!ET)[\s\S])* Do", content);
    }
}
