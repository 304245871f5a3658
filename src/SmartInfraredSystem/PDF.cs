/*
 * Renders one infrared-inspection report as a PDF file by stacking iTextSharp tables into a
 * Document in a fixed order. The constructor prepares fonts and loads the customer once. Print
 * runs CreatePDF, which opens the document and adds a logo table, then the header, image pair,
 * hotspot, subject, evaluation, recommendation and corrective-action tables. It then draws a
 * footer image at an absolute position and closes the file. The header pairs left-column fields
 * with right-column values chosen by a running row counter. Long text is wrapped by helpers that
 * count either characters or measured font width. The shared font fields are read by most table
 * builders.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml;
using Melvinor.Services;
using MelvinorDB;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;

namespace SmartInfraredSystem
{
    public class PDF
    {
        /// <summary>
        /// Bold (f_cb) and regular (f_cn) base fonts, both encoded with the Windows-1252 code page
        /// and not embedded; every Font field below is derived from one of these two.
        /// </summary>
        BaseFont f_cb;
        BaseFont f_cn;

        /// <summary>
        /// Loaded once in the constructor and read only by PdfHeader; it stays null when no
        /// customer row matches the record's customer id.
        /// </summary>
        Customer _customer;
        /// <summary>
        /// When true, Filename adds a "_preview" suffix so a preview run writes a separate file
        /// from the final report.
        /// </summary>
        public bool _preview = false;
        /// <summary>
        /// Recreated by every CreatePDF call and closed at its end, so after Print it holds a
        /// finished, closed document.
        /// </summary>
        public Document document;
        public bool ShowCost { get; set; }
        public string docContent;

        /// <summary>
        /// Assigned inside CreatePDF's using block; GetConforme reads writer.DirectContent, so that
        /// method can only run while CreatePDF's writer is live.
        /// </summary>
        private PdfWriter writer;
        private iTextSharp.text.Font h1;
        private iTextSharp.text.Font h2;
        private iTextSharp.text.Font normal;
        private iTextSharp.text.Font bold;
        private iTextSharp.text.Font underline;
        /// <summary>
        /// Chooses the page size in CreatePDF; any value other than "A4", "Legal" or "Letter",
        /// including null, leaves the Legal default in place.
        /// </summary>
        private string _pageSize;
        private InfraredRecord _record;
        private InfraredReport _report;

        public PDF(InfraredRecord record, InfraredReport report)
        {
            _record = record;
            _report = report;

            // Windows-1252 is not built into .NET Core's encodings, so the code-pages provider
            // must be registered before CreateFont asks for BaseFont.CP1252.
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
            // Fonts are read from fixed Windows font-folder paths, so construction throws when
            // either file is absent; the false argument keeps the font out of the PDF.
            f_cb = BaseFont.CreateFont(@"c:\windows\fonts\calibrib.ttf", BaseFont.CP1252, false);
            f_cn = BaseFont.CreateFont(@"c:\windows\fonts\calibri.ttf", BaseFont.CP1252, false);
            // The bold font reuses the regular base font and asks iText to apply its BOLD style
            // flag instead of loading the bold file.
            bold = new iTextSharp.text.Font(f_cn, 8, iTextSharp.text.Font.BOLD);

            h1 = new iTextSharp.text.Font(f_cb, 16, iTextSharp.text.Font.NORMAL);
            h2 = new iTextSharp.text.Font(f_cb, 11, iTextSharp.text.Font.NORMAL);
            normal = new iTextSharp.text.Font(f_cn, 8, iTextSharp.text.Font.NORMAL);
            underline = new iTextSharp.text.Font(f_cn, 8, iTextSharp.text.Font.UNDERLINE);
            // The database context is opened only for this one lookup and disposed immediately;
            // later hotspot queries open their own contexts.
            using (var context = new melvinordbContext(Program.ConnectionString))
            {
                // The customer can be null when there is no match; PdfHeader then prints an empty
                // name and no address.
                _customer = context.Customers.Where(x => x.Id == record.Customerid).FirstOrDefault();
            }
        }

        /// <summary>
        /// The path is relative to the working directory, for example Refno 12345678 and report Id
        /// 7 give pdf/12345678_7.pdf, or pdf/12345678_7_preview.pdf in preview mode, using the
        /// platform separator.
        /// </summary>
        public string Filename
        {
            get
            {
                // FileMode.Create does not create folders, so the "pdf" directory must already
                // exist under the working directory.
                var filename = Path.Combine( "pdf", _record.Refno.ToString() + "_" + _report.Id.ToString());
                if (_preview) filename += "_preview";
                return filename + ".pdf";
            }
        }

        /// <summary>
        /// Writes the file named by Filename, replacing any existing file of that name; nothing is
        /// returned and exceptions from CreatePDF propagate.
        /// </summary>
        public void Print()
        {
            CreatePDF();
        }

        /// <summary>
        /// Draws each page of the PDF at pdfPath onto the writer's current page at the origin;
        /// errors are reported on the console and not rethrown.
        /// </summary>
        private void AddPdfPage(PdfWriter writer, string pdfPath)
        {
            PdfReader reader = null;
            try
            {
                reader = new PdfReader(pdfPath);
                // iText page numbers start at 1, so the loop runs from 1 through NumberOfPages
                // inclusive.
                for (int i = 1; i <= reader.NumberOfPages; i++)
                {
                    var page = writer.GetImportedPage(reader, i);
                    writer.DirectContent.AddTemplate(page, 0, 0);
                }
               reader.Close();
            }
            catch (Exception e)
            {
                // Swallowing the exception means a missing or unreadable source file only produces
                // a console message and the caller carries on.
                Console.WriteLine("Exception: " + e.Message);
            }
            finally
            {
                // The null-conditional call covers the case where the PdfReader constructor threw
                // before reader was assigned.
                reader?.Close();
            }

        }


        /// <summary>
        /// Order matters here: the page size must be fixed before the writer binds the document,
        /// Open must precede any Add, and Close must run before the file stream is disposed.
        /// </summary>
        private void CreatePDF()
        {
            var normalFont = iTextSharp.text.FontFactory.GetFont("Arial", 9f, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);

            // Margins are left 15, right 15, top 15 and bottom 50 points; the wider bottom margin
            // is the strip the footer image is later drawn into.
            document = new Document(iTextSharp.text.PageSize.LEGAL, 15, 15, 15, 50);
            switch (_pageSize)
            {
                case "A4":
                    document = new Document(iTextSharp.text.PageSize.A4, 15, 15, 15, 50);
                    break;
                case "Legal":
                    document = new Document(iTextSharp.text.PageSize.LEGAL, 15, 15, 15, 50);
                    break;
                case "Letter":
                    document = new Document(iTextSharp.text.PageSize.LETTER, 15, 15, 15, 50);
                    break;
            }

            // FileMode.Create truncates an existing file; opening fails if the folder is missing
            // or another process holds the file.
            using (FileStream fs = new FileStream(Filename, FileMode.Create))
            {
                Boolean HasLogo = true;
                // Storing the instance in the writer field lets helper methods reach
                // DirectContent; the using disposes it right after document.Close.
                using (writer = PdfWriter.GetInstance(document, fs))
                {

                    PdfPCell cell = null;
                    PdfPTable pdfTable2 = null;

                    // iText rejects content added before Open, so every table is added after this
                    // call.
                    document.Open();

                    pdfTable2 = new PdfPTable(1);
                    pdfTable2.WidthPercentage = 100;
                    // With WidthPercentage 100 and no locked width, iText sizes the table to the
                    // page width between margins; TotalWidth here does not fix its width.
                    pdfTable2.TotalWidth = 650;
                    if (HasLogo == true)
                    {
                        // The logo is read from an image file in the working directory; a missing
                        // file throws and aborts the whole document.
                        iTextSharp.text.Image myImage = iTextSharp.text.Image.GetInstance("electro.jpg");
                        // ScaleToFit keeps the aspect ratio while fitting within 580 by 100
                        // points.
                        myImage.ScaleToFit(580f, 100f);
                        cell = new PdfPCell();
                        cell.AddElement(myImage);
                        cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
                        pdfTable2.AddCell(cell);
                    }
                    document.Add(pdfTable2);

                    #region Header

                    PdfPTable header = PdfHeader();
                    document.Add(header);

                    // One small paragraph is reused as a vertical gap; setting its font size to 4
                    // makes each gap roughly a 4-point line.
                    var space = new iTextSharp.text.Paragraph(" ");
                    space.Font.Size = 4;
                    document.Add(space);

                    PdfPTable body = PdfBody();
                    document.Add(body);

                    document.Add(space);
                    PdfPTable hotspot = GetHotspot();
                    document.Add(hotspot);
                    document.Add(space);

                    PdfPTable subject = GetSubject();
                    document.Add(subject);
                    document.Add(space);
                    document.Add(space);

                    PdfPTable evaluation = GetEvaluation();
                    document.Add(evaluation);
                    document.Add(space);
                    document.Add(space);

                    PdfPTable recommendation = GetRecommendation();
                    document.Add(recommendation);
                    document.Add(space);
                    document.Add(space);

                    PdfPTable corrective = GetCorrectiveAction();
                    document.Add(corrective);
                    #endregion

                    #region Signatories

                    // WriteSelectedRows lays out with absolute widths, so the footer relies on
                    // TotalWidth 580, which fits a Legal page's 582 points between the 15-point
                    // margins.
                    PdfPTable footer = new PdfPTable(1)
                    {
                        WidthPercentage = 100,
                        TotalWidth = 580,
                    };

                    // The footer image is also read from the working directory, relative to it.
                    iTextSharp.text.Image myFooter = iTextSharp.text.Image.GetInstance(@"footer.jpg");
                    myFooter.ScaleToFit(580f, 100f);
                    cell = new PdfPCell();
                    cell.Padding = 0;
                    cell.AddElement(myFooter);
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    footer.AddCell(cell);
                    // Rows 0 through -1 mean all rows; they are written downward from y =
                    // document.Bottom (the 50-point margin line) at x = 15 on the current page
                    // only, so the footer lands once, below the last page's content area.
                    footer.WriteSelectedRows(0, -1, 15, document.Bottom, writer.DirectContent);
                    #endregion

                    // Close flushes the remaining content and writes the PDF trailer; without it
                    // the file on disk is incomplete.
                    document.Close();
                }
            }
        }

        /// <summary>
        /// Builds a four-column grid whose rows each hold a left label, a left value, and a right
        /// label/value pair from SetRightColumn. The first row carries the reference number. Every
        /// later line of customer name, address, location, equipment or component adds two cells
        /// plus SetRightColumn's two. That keeps each row at exactly four cells. The running row
        /// number decides what the right side shows. Example: a one-line name, two-line address and
        /// one line each for the rest use rows 2 to 7. Report No. lands in row 2, the date heading
        /// in row 3, three dates in rows 4 to 6, and row 7 has blanks.
        /// </summary>
        private PdfPTable PdfHeader()
        {
            PdfPTable pdfTable = new PdfPTable(4);
            pdfTable.TotalWidth = 580f;
            // SetWidths takes relative values: 70, 340, 70 and 110 out of 590 are scaled to fill
            // the table's 100 percent width.
            float[] widths = new float[] { 70f, 340f, 70f, 110f };
            pdfTable.WidthPercentage = 100;
            pdfTable.SetWidths(widths);

            PdfPCell pcell = null;
            // The counter starts at 2 because the reference-number row built just below is row 1
            // and does not go through SetRightColumn.
            var row = 2;

            // An empty cell spanning the two left columns keeps the reference number in the right
            // half of the first row.
            pcell = new PdfPCell();
            pcell.Colspan = 2;
            pdfTable.AddCell(pcell);

            pcell = new PdfPCell(new Phrase("Reference No.", normal));
            pdfTable.AddCell(pcell);
            // Insert places a dash after the fourth character, e.g. 12345678 becomes 1234-5678;
            // Insert throws when the reference has fewer than four characters.
            pcell = new PdfPCell(new Phrase(_record.Refno.ToString().Insert(4, "-"), h2));
            pcell.HorizontalAlignment = Element.ALIGN_RIGHT;
            pdfTable.AddCell(pcell);

            string label = "Customer Name";
            // A null customer or null name yields an empty list, which takes the branch below and
            // prints the label beside an empty underlined cell.
            List<string> clabels = SplitToLines(_customer?.Name, 70).ToList();
            if (clabels.Count() == 0)
            {
                pcell = new PdfPCell(new Phrase(label, normal));
                pdfTable.AddCell(pcell);
                pcell = new PdfPCell(new Phrase(string.Empty, normal));
                pcell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
                pdfTable.AddCell(pcell);
                // Clearing the label makes continuation lines of a wrapped value show a blank left
                // cell instead of repeating the caption.
                label = "";
                SetRightColumn(pdfTable, pcell, row++);
            }
            else
            {
                for (int i = 0; i < clabels.Count; i++)
                {
                    pcell = new PdfPCell(new Phrase(label, normal));
                    pdfTable.AddCell(pcell);
                    pcell = new PdfPCell(new Phrase(clabels[i], normal));
                    pcell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
                    pdfTable.AddCell(pcell);
                    label = "";
                    SetRightColumn(pdfTable, pcell, row++);
                }
            }

            label = "Address";
            // Unlike the other fields, an empty address produces no Address row at all, so the row
            // counter advances one less.
            List<string> labels = SplitToLines(_customer?.Address, 70).ToList();
            for (int i = 0; i < labels.Count; i++)
            {
                pcell = new PdfPCell(new Phrase(label, normal));
                pdfTable.AddCell(pcell);
                pcell = new PdfPCell(new Phrase(labels[i], normal));
                pcell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
                pdfTable.AddCell(pcell);
                label = "";
                SetRightColumn(pdfTable, pcell, row++);
            }

            label = "Location";
            // Location, Equipment and Component follow the same pattern: an empty value still
            // yields one labelled row, a long one yields one row per wrapped line.
            var alabels = SplitToLines(_report.Location, 70)?.ToList();
            if (alabels.Count() == 0)
            {
                pcell = new PdfPCell(new Phrase(label, normal));
                pdfTable.AddCell(pcell);
                pcell = new PdfPCell(new Phrase(string.Empty, normal));
                pcell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
                pdfTable.AddCell(pcell);
                SetRightColumn(pdfTable, pcell, row++);
            }
            else
            {
                for (int i = 0; i < alabels.Count; i++)
                {
                    pcell = new PdfPCell(new Phrase(label, normal));
                    pdfTable.AddCell(pcell);
                    pcell = new PdfPCell(new Phrase(alabels[i], normal));
                    pcell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
                    pdfTable.AddCell(pcell);
                    label = "";
                    SetRightColumn(pdfTable, pcell, row++);
                }
            }
            label = "Equipment ID";
            labels = SplitToLines(_report.Equipment, 70).ToList();
            if (labels.Count() == 0)
            {
                pcell = new PdfPCell(new Phrase(label, normal));
                pdfTable.AddCell(pcell);
                pcell = new PdfPCell(new Phrase(string.Empty, normal));
                pcell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
                pdfTable.AddCell(pcell);
                label = "";
                SetRightColumn(pdfTable, pcell, row++);
            }
            else
            {
                for (int i = 0; i < labels.Count; i++)
                {
                    pcell = new PdfPCell(new Phrase(label, normal));
                    pdfTable.AddCell(pcell);
                    pcell = new PdfPCell(new Phrase(labels[i], normal));
                    pcell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
                    pdfTable.AddCell(pcell);
                    label = "";
                    SetRightColumn(pdfTable, pcell, row++);
                }
            }

            label = "Component";
            labels = SplitToLines(_report.Component, 70).ToList();
            if (labels.Count() == 0)
            {
                pcell = new PdfPCell(new Phrase(label, normal));
                pdfTable.AddCell(pcell);
                pcell = new PdfPCell(new Phrase(string.Empty, normal));
                pcell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
                pdfTable.AddCell(pcell);
                label = "";
                SetRightColumn(pdfTable, pcell, row++);
            }
            else
            {
                for (int i = 0; i < labels.Count; i++)
                {
                    pcell = new PdfPCell(new Phrase(label, normal));
                    pdfTable.AddCell(pcell);
                    pcell = new PdfPCell(new Phrase(labels[i], normal));
                    pcell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
                    pdfTable.AddCell(pcell);
                    label = "";
                    SetRightColumn(pdfTable, pcell, row++);
                }
            }

            return pdfTable;
        }

        /// <summary>
        /// Maps the header row number to its right-hand pair: row 2 the report number, row 3 the
        /// "Inspection Dates"/"Remarks" heading, rows 4 to 6 the before, after and previous-scan
        /// dates in their default ToString form, and any later row two empty cells.
        /// </summary>
        private void SetRightColumn(PdfPTable table, PdfPCell cell, int row)
        {
            switch(row)
            {
                case 2: SetRightValues(table, cell, "Report No.", _report.ReportNo.ToString()); break;
                case 3: SetRightValues(table, cell, "Inspection Dates", "Remarks"); break;
                case 4: SetRightValues(table, cell, _report.BeforeDate.ToString(), ""); break;
                case 5: SetRightValues(table, cell, _report.AfterDate.ToString(), ""); break;
                case 6: SetRightValues(table, cell, _report.PreviousScanDate.ToString(), ""); break;
                default: SetRightValues(table, cell, "", "", false); break;
            }
        }

        /// <summary>
        /// Always adds exactly two cells, keeping the header row at four; alignment is picked by
        /// comparing the passed strings with literals, so the texts in SetRightColumn and these
        /// checks must change together.
        /// </summary>
        private void SetRightValues(PdfPTable table, PdfPCell cell, string label, string value, bool line = true)
        {
            if (string.IsNullOrEmpty(label)) line = false;

            cell = new PdfPCell(new Phrase(label, normal));
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(value, normal));
            if (label == "Inspection Dates" || value == "Remarks") cell.HorizontalAlignment = Element.ALIGN_CENTER;
            if (label == "Reference No."|| label == "Report No.") cell.HorizontalAlignment = Element.ALIGN_RIGHT;
            table.AddCell(cell);
        }


        /// <summary>
        /// Builds an eight-column data table: a borderless title row, two header rows, then one row
        /// per hotspot. Each hotspot row has six value cells and two anomaly cells found by a
        /// database lookup. Every header row and data row totals eight columns, which keeps iText
        /// from shifting cells into the next row. The local h1, h2 and h3 fonts hide the fields of
        /// the same name inside this method.
        /// </summary>
        private PdfPTable GetHotspot()
        {
            var h1 = new iTextSharp.text.Font(f_cb, 16, iTextSharp.text.Font.NORMAL);
            var h2 = new iTextSharp.text.Font(f_cb, 11, iTextSharp.text.Font.NORMAL);
            var h3 = new iTextSharp.text.Font(f_cn, 9, iTextSharp.text.Font.NORMAL);
            PdfPTable pdfTable = new PdfPTable(8);
            pdfTable.TotalWidth = 580f;
            // Relative widths summing to 600; the second column is widened for descriptions.
            float[] widths = new float[] { 70f, 90f, 70f, 70f, 70f, 70f, 70f, 70f };
            pdfTable.WidthPercentage = 100;
            pdfTable.SetWidths(widths);
            PdfPCell cell = new PdfPCell(new Phrase("Data", h2));
            cell.Colspan = 8;
            cell.PaddingBottom = 10f;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            pdfTable.AddCell(cell);

            // First header row: a 3-column span over hotspot, description and temperature, then
            // three single cells, then a blank 2-column span above the anomaly heading, totalling
            // 8.
            cell = new PdfPCell(new Phrase("Subjects Measured Temperature", h3));
            cell.Colspan = 3;
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Amb.", h3));
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Δ T", h3));
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("E", h3));
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell();
            cell.Colspan = 2;
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);

            // Second header row: six single headings plus "Category of Anomaly" spanning the last
            // two columns, again 8 in all.
            cell = new PdfPCell(new Phrase("Hotspot", h3));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Description", h3));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Temp.°C", h3));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("T °C", h3));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Temp Diff", h3));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("(Emissivity)", h3));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);

            cell = new PdfPCell(new Phrase("Category of Anomaly", h3));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            cell.Colspan = 2;
            pdfTable.AddCell(cell);

            // Each hotspot adds exactly eight cells in header order; nullable numbers print as
            // empty text when they have no value.
            foreach (var hotspot in _report.Hotspots)
            {
                cell = new PdfPCell(new Phrase(hotspot.Hotspot, h3));
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                pdfTable.AddCell(cell);
                cell = new PdfPCell(new Phrase(hotspot.Description, h3));
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                pdfTable.AddCell(cell);
                cell = new PdfPCell(new Phrase(hotspot.Temp?.ToString(), h3));
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                pdfTable.AddCell(cell);
                cell = new PdfPCell(new Phrase(hotspot.Amb?.ToString() ?? string.Empty, h3));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                pdfTable.AddCell(cell);
                cell = new PdfPCell(new Phrase(hotspot.TempDifference?.ToString() ?? string.Empty, h3));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                pdfTable.AddCell(cell);
                cell = new PdfPCell(new Phrase(hotspot.Emissivity?.ToString() ?? string.Empty, h3));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                pdfTable.AddCell(cell);

                // A new database context is opened per hotspot, so a report with n hotspots issues
                // n separate anomaly queries.
                using (var ctx = new melvinordbContext(Program.ConnectionString))
                {
                    // If no anomaly matches the hotspot's AnomalyId, the stage and label cells
                    // below are left empty rather than failing.
                    var anomaly = ctx.InfraredAnomalies.Where(x => x.Id == hotspot.AnomalyId).FirstOrDefault();
                    cell = new PdfPCell(new Phrase(anomaly?.Stage ?? string.Empty, h3));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    pdfTable.AddCell(cell);
                    cell = new PdfPCell(new Phrase(anomaly?.Label ?? string.Empty, h3));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    pdfTable.AddCell(cell);
                }
            }

            return pdfTable;
        }

        /// <summary>
        /// Builds a ten-column subject table: two header rows and one row per subject. The first
        /// header row spans "Load Current" over the three phase columns: seven cells, one of width
        /// 3, totalling 10. The second row names every column individually. Each data row writes
        /// ten cells in that same column order.
        /// </summary>
        private PdfPTable GetSubject()
        {
            PdfPTable pdfTable = new PdfPTable(10);
            pdfTable.TotalWidth = 580f;
            // Relative widths summing to 580.
            float[] widths = new float[] { 90f, 50f, 50f, 50f, 60f, 60f, 50f, 50f, 50f, 70f };
            pdfTable.WidthPercentage = 100;
            pdfTable.SetWidths(widths);
            PdfPCell cell = new PdfPCell(new Phrase("Subject", normal));
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("AT", normal));
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase(" ", normal));
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Type of", normal));
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Brand", normal));
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase(" ", normal));
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Load Current", normal));
            cell.Colspan = 3;
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase(" ", normal));
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Description", normal));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Rating", normal));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Pole", normal));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Breaker", normal));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Catalog No.", normal));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Size of Wire", normal));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);

            cell = new PdfPCell(new Phrase("ØA", normal));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);

            // The middle phase heading draws only its bottom border; the lines beside it come from
            // the neighbouring bordered cells.
            cell = new PdfPCell(new Phrase("ØB", normal));
            cell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);

            cell = new PdfPCell(new Phrase("ØC", normal));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Remarks", normal));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);

            // Text fields are placed as they are, while Rating, Pole and the three load values
            // print empty when they have no value.
            foreach(var subject in _report.Subjects)
            {
                cell = new PdfPCell(new Phrase(subject.Description, normal));
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                pdfTable.AddCell(cell);
                cell = new PdfPCell(new Phrase(subject.Rating?.ToString() ?? string.Empty, normal));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                pdfTable.AddCell(cell);
                cell = new PdfPCell(new Phrase(subject.Pole?.ToString() ?? string.Empty, normal));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                pdfTable.AddCell(cell);
                cell = new PdfPCell(new Phrase(subject.BreakerType, normal));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                pdfTable.AddCell(cell);
                cell = new PdfPCell(new Phrase(subject.Brand, normal));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                pdfTable.AddCell(cell);
                cell = new PdfPCell(new Phrase(subject.WireSize, normal));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                pdfTable.AddCell(cell);
                cell = new PdfPCell(new Phrase(subject.LoadA?.ToString() ?? string.Empty, normal));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                pdfTable.AddCell(cell);
                cell = new PdfPCell(new Phrase(subject.LoadB?.ToString() ?? string.Empty, normal));
                // The phase-B load cell mirrors its header: only a bottom border, so the column
                // reads as ruled beneath.
                cell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                pdfTable.AddCell(cell);
                cell = new PdfPCell(new Phrase(subject.LoadC?.ToString() ?? string.Empty, normal));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                pdfTable.AddCell(cell);
                cell = new PdfPCell(new Phrase(subject.Remarks, normal));
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                pdfTable.AddCell(cell);
            }

            return pdfTable;
        }
 
        /// <summary>
        /// Builds a one-column block: a borderless "Evaluation" title, then one outer cell holding
        /// a nested table with a ruled row per wrapped line. The text is wrapped by measured width,
        /// not character count, before iText lays it out. An empty or null evaluation yields a
        /// nested table with no rows under the title.
        /// </summary>
        private PdfPTable GetEvaluation()
        {
            PdfPTable pdfTable = new PdfPTable(1);
            pdfTable.TotalWidth = 580f;
            // With one column the relative width value has no effect on layout; the table still
            // fills 100 percent.
            float[] widths = new float[] { 580f };
            pdfTable.WidthPercentage = 100;
            pdfTable.SetWidths(widths);
            PdfPCell cell = new PdfPCell(new Phrase("Evaluation", h2));
            cell.PaddingBottom = 10f;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            pdfTable.AddCell(cell);

            cell = new PdfPCell();
            var nestedTable = new PdfPTable(1)
            {
                TotalWidth = 570f,
                WidthPercentage = 100,
            };
            // The single-entry widths array is reused for the one-column nested table, which needs
            // exactly one width value.
            nestedTable.SetWidths(widths);
            var text = _report.Evaluation;
            // Wrapping uses the nested table's 570-point TotalWidth and the 8-point regular font,
            // the same font each line is later printed in.
            string[] lines = SplitTextToFitWidth(text, normal, nestedTable.TotalWidth);

            // Create a new cell for each line of text and add it to the table
            foreach (string line in lines)
            {
                PdfPCell c = new PdfPCell();
                // The bottom border draws a ruled line under each text line.
                c.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
                var paragraph = new Paragraph(line, normal);
                c.AddElement(paragraph);

                nestedTable.AddCell(c);
            }

            cell.AddElement(nestedTable);
            // The padding sets the space between the ruled lines and the next block.
            cell.PaddingBottom = 10f;
            pdfTable.AddCell(cell);

            return pdfTable;
        }

        /// <summary>
        /// Greedy word wrap by rendered width: words from splitting on single spaces are appended
        /// while the candidate line still measures no more than maxWidth. Otherwise the current
        /// line is flushed and the word starts a new one. Example with maxWidth 570 at 8 points:
        /// words keep joining the line until adding the next would pass 570 points. A word wider
        /// than maxWidth on its own is not broken. Null or empty text returns an empty array.
        /// </summary>
        static string[] SplitTextToFitWidth(string text, iTextSharp.text.Font font, float maxWidth)
        {
            List<string> lines = new List<string>();
            if (string.IsNullOrEmpty(text))
                return lines.ToArray();
            // Splitting only on ' ' keeps newline characters inside words, and consecutive spaces
            // produce empty words.
            string[] tokens = text.Split(' ');
            StringBuilder currentLine = new StringBuilder();

            foreach (string token in tokens)
            {
                // The width is measured with the joining space included, since that space takes
                // room on the printed line.
                if (GetStringWidth(currentLine.ToString() + (currentLine.Length > 0 ? " " : "") + token, font) > maxWidth)
                {
                    // Add current line to list of lines if it's too wide
                    lines.Add(currentLine.ToString());
                    // After the flush the current word is appended below as the first word of the
                    // new line.
                    currentLine.Clear();
                }
                if (currentLine.Length > 0)
                    currentLine.Append(" ");
                currentLine.Append(token);
            }

            // Add any remaining text as a final line
            if (currentLine.Length > 0)
                lines.Add(currentLine.ToString());

            return lines.ToArray();
        }

        /// <summary>
        /// GetWidthPoint returns the text width in points at the given size: the glyph widths in
        /// the font's 1000-unit space, multiplied by size and divided by 1000.
        /// </summary>
        static float GetStringWidth(string text, iTextSharp.text.Font font)
        {
            return font.GetCalculatedBaseFont(false).GetWidthPoint(text, font.Size);
        }

        /// <summary>
        /// Same layout and wrapping as GetEvaluation, using the report's Recommendation text; an
        /// empty recommendation leaves only the title.
        /// </summary>
        private PdfPTable GetRecommendation()
        {
            PdfPTable pdfTable = new PdfPTable(1);
            pdfTable.TotalWidth = 580f;
            float[] widths = new float[] { 580f };
            pdfTable.WidthPercentage = 100;
            pdfTable.SetWidths(widths);
            PdfPCell cell = new PdfPCell(new Phrase("Recommendation", h2));
            cell.PaddingBottom = 10f;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            pdfTable.AddCell(cell);

            cell = new PdfPCell();
            var nestedTable = new PdfPTable(1)
            {
                TotalWidth = 570f,
                WidthPercentage = 100,
            };
            nestedTable.SetWidths(widths);
            var text = _report.Recommendation;
            string[] lines = SplitTextToFitWidth(text, normal, nestedTable.TotalWidth);

            // Create a new cell for each line of text and add it to the table
            foreach (string line in lines)
            {
                PdfPCell c = new PdfPCell();
                c.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
                var paragraph = new Paragraph(line, normal);
                c.AddElement(paragraph);

                nestedTable.AddCell(c);
            }
            cell.AddElement(nestedTable);
            cell.PaddingBottom = 10f;
            pdfTable.AddCell(cell);

            return pdfTable;
        }

        /// <summary>
        /// Three columns in ratio 380:100:100: a borderless heading row, then one bordered row with
        /// the action text, the correction date in its default ToString form and the name of who
        /// did it.
        /// </summary>
        private PdfPTable GetCorrectiveAction()
        {
            PdfPTable pdfTable = new PdfPTable(3);
            pdfTable.TotalWidth = 580f;
            float[] widths = new float[] { 380f, 100f, 100f };
            pdfTable.WidthPercentage = 100;
            pdfTable.SetWidths(widths);
            PdfPCell cell = new PdfPCell(new Phrase("Corrective Action Taken", h2));
            cell.PaddingTop = 10f;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Date", h2));
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase("Done by", h2));
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase(_report.ActionTaken, normal));
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase(_report.CorrectionDate.ToString(), normal));
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);
            cell = new PdfPCell(new Phrase(_report.CorrectionBy ?? string.Empty, normal));
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(cell);

            return pdfTable;
        }

        /// <summary>
        /// Builds a four-column signature block wrapped in a one-column container whose single cell
        /// outlines the whole block. Its rows are captions, upper-cased names, then role names. The
        /// inspector comes from the report's InspectedBy value and the approver is looked up by
        /// role. The customer column shows the WitnessedBy text with an empty role cell.
        /// </summary>
        private PdfPTable GetSignatories()
        {
            var inspectedBy = User.GetUserWithRole(_report.InspectedBy.Value, (int)UserRoles.Inspector);
            var approvedBy = User.GetUserByRole((int)UserRoles.Approver);

            PdfPTable pdfTable = new PdfPTable(1);
            pdfTable.TotalWidth = 580f;
            pdfTable.WidthPercentage = 100;
            PdfPCell container = new PdfPCell();
            PdfPCell cell;

            var table = new PdfPTable(4);
            table.TotalWidth = 580f;
            // Four equal relative widths split the 580 points into quarters.
            float[] widths = new float[] { 145f, 145f, 145f, 145f };
            table.WidthPercentage = 100;
            table.SetWidths(widths);
            cell = new PdfPCell(new Phrase("Inspected/Evaluated by:", bold));
            cell.PaddingTop = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase("Reviewed by: ", bold));
            cell.PaddingTop = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase("Approved by: ", bold));
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase("Customer Representative:", bold));
            cell.Padding = 10f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase(inspectedBy.User.Fullname.ToUpper() ?? "", bold));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);
           cell = new PdfPCell(new Phrase(inspectedBy.User.Fullname.ToUpper() ?? "", bold));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(approvedBy.User.Fullname.ToUpper(), bold));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);
            // A null WitnessedBy prints an empty name instead of throwing.
            cell = new PdfPCell(new Phrase(_report.WitnessedBy?.ToUpper() ?? string.Empty, normal));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);

            // First() on a non-null but empty Roles collection throws InvalidOperationException;
            // only a null collection is guarded by the ?. operator.
            cell = new PdfPCell(new Phrase(inspectedBy.Roles?.First().Name, normal));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(inspectedBy.Roles?.First().Name, normal));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(approvedBy.Roles?.First().Name, normal));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase("", normal)); //This is for display of position
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);

            // Nesting the table inside one container cell gives the whole signature block a single
            // surrounding border.
            container.AddElement(table);
            pdfTable.AddCell(container);

            return pdfTable;
        }

        /// <summary>
        /// Builds a two-image row in ratio 280:20:280, with a borderless 20-unit gutter between the
        /// images, and a caption row below: "Thermograph" under the first image and "Reference"
        /// under the second.
        /// </summary>
        private PdfPTable PdfBody()
        {
            var h1 = new iTextSharp.text.Font(f_cb, 10, iTextSharp.text.Font.NORMAL);
            var h2 = new iTextSharp.text.Font(f_cn, 9, iTextSharp.text.Font.NORMAL);
            PdfPTable pdfTable = new PdfPTable(3);
            pdfTable.TotalWidth = 580F;

            float[] widths = new float[] { 280f, 20f, 280f };
            pdfTable.WidthPercentage = 100;
            pdfTable.SetWidths(widths);

            PdfPCell pcell = new PdfPCell();

            // When an image is absent, the bordered cell is still added empty so the three-cell
            // row and the captions stay aligned.
            if (_report.ImageA != null)
            {
                var img1 = iTextSharp.text.Image.GetInstance(_report.ImageA);
                pcell.AddElement(img1);
            }
            pdfTable.AddCell(pcell);

            pcell = new PdfPCell();
            pcell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            pdfTable.AddCell(pcell);

            pcell = new PdfPCell();
            if (_report.ImageB != null)
            {
                var img2 = iTextSharp.text.Image.GetInstance(_report.ImageB);
                pcell.AddElement(img2);
            }
            pdfTable.AddCell(pcell);

            pcell = new PdfPCell(new Phrase("Thermograph", h2));
            pcell.HorizontalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(pcell);

            pcell = new PdfPCell();
            pcell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            pdfTable.AddCell(pcell);

            pcell = new PdfPCell(new Phrase("Reference", h2));
            pcell.HorizontalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(pcell);

            return pdfTable;
        }

        /// <summary>
        /// Builds a three-column acknowledgement block in ratio 60:250:440. A blank row spans all
        /// three columns. The next row holds the "Conforme:" label, an underlined blank line for a
        /// signature and an empty cell. The last row puts a caption centred under that signature
        /// line. It reads writer, so it must run while CreatePDF's writer is assigned.
        /// </summary>
        private PdfPTable GetConforme()
        {
            var h2 = new iTextSharp.text.Font(f_cn, 9, iTextSharp.text.Font.NORMAL);
            var h3 = new iTextSharp.text.Font(f_cn, 11, iTextSharp.text.Font.BOLD);
            var h4 = new iTextSharp.text.Font(f_cn, 8, iTextSharp.text.Font.NORMAL);
            PdfPTable pdfTable = new PdfPTable(3);
            pdfTable.TotalWidth = 590f;
            float[] widths = new float[] { 60f, 250f, 440f };
            pdfTable.WidthPercentage = 100;
            pdfTable.SetWidths(widths);

            PdfPCell pcell = new PdfPCell(new Phrase(" ", h2));
            pcell.Colspan = 3;
            pcell.HorizontalAlignment = Element.ALIGN_LEFT;
            pdfTable.AddCell(pcell);

            PdfContentByte cb = writer.DirectContent;

            pcell = new PdfPCell(new Phrase("Conforme:", h2));
            pcell.HorizontalAlignment = Element.ALIGN_LEFT;
            pdfTable.AddCell(pcell);

            pcell = new PdfPCell(new Phrase(" ", h2));
            pcell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
            pcell.HorizontalAlignment = Element.ALIGN_LEFT;
            pdfTable.AddCell(pcell);

            pcell = new PdfPCell(new Phrase(" ", h2));
            pcell.HorizontalAlignment = Element.ALIGN_LEFT;
            pdfTable.AddCell(pcell);

            pcell = new PdfPCell(new Phrase("", h2));
            pcell.HorizontalAlignment = Element.ALIGN_LEFT;
            pdfTable.AddCell(pcell);

            pcell = new PdfPCell(new Phrase("Authorized Company Representative", h2));
            pcell.HorizontalAlignment = Element.ALIGN_CENTER;
            pdfTable.AddCell(pcell);

            pcell = new PdfPCell(new Phrase("", h2));
            pcell.HorizontalAlignment = Element.ALIGN_LEFT;
            pdfTable.AddCell(pcell);

            return pdfTable;
        }

        /// <summary>
        /// Write text
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="Text"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="font"></param>
        /// <param name="Size"></param>
        private void writeText(PdfContentByte cb, string Text, int X, int Y, BaseFont font, int Size)
        {
            // ShowTextAligned draws at absolute page coordinates measured from the bottom-left
            // corner, with no rotation; the caller must enclose calls in cb.BeginText() and
            // cb.EndText().
            cb.SetFontAndSize(font, Size);
            cb.ShowTextAligned(PdfContentByte.ALIGN_LEFT, Text, X, Y, 0);
        }

        /// <summary>
        /// The "n" format gives group separators and two decimals in the current culture, e.g.
        /// 1234.5 becomes "1,234.50" under en-US.
        /// </summary>
        private string ConvertCurrency(double number)
        {
            return string.Format("{0:n}", number);
        }
        /// <summary>
        /// Null and zero both return an empty string, so a zero amount prints as a blank rather
        /// than "0.00".
        /// </summary>
        private string ConvertCurrency(double? number)
        {
            if (number == null || number == 0) return "";
            return string.Format("{0:n}", (double)number);
        }

        /// <summary>
        /// double.Parse uses the current culture and throws FormatException on non-numeric text;
        /// null or empty input returns an empty string first.
        /// </summary>
        private string ConvertCurrency(string number)
        {
            if (string.IsNullOrEmpty(number)) return "";
            double amount = double.Parse(number);
            return string.Format("{0:n}", amount);
        }

        #region Image

        /// <summary>
        /// byte[] to image
        /// </summary>
        /// <param name="byteArrayIn"></param>
        /// <returns></returns>
        public System.Drawing.Image byteArrayToImage(byte[] byteArrayIn)
        {
            // The stream is left undisposed because GDI+ needs the source stream to stay open for
            // the lifetime of an Image created with FromStream.
            System.IO.MemoryStream ms = new System.IO.MemoryStream(byteArrayIn);
            return System.Drawing.Image.FromStream(ms);
        }

        #endregion

        /// <summary>
        /// Character-count word wrap: words are joined with single spaces while a line stays within
        /// maximumLineLength. A word that is itself too long is cut into fixed-size chunks. Example
        /// with limit 10 and "aa bbbb cccccc" gives "aa bbbb" then "cccccc ". With limit 5,
        /// "abcdefghijkl" gives "abcde", "fghij" and "kl ". The final line can keep a trailing
        /// space, and null or empty input gives an empty list.
        /// </summary>
        private static IEnumerable<string> SplitToLines(string stringToSplit, int maximumLineLength)
        {
            if (string.IsNullOrEmpty(stringToSplit)) return new List<string>();
            // The appended empty word lets the aggregate make one extra pass, so the last real
            // word still gets checked for over-length.
            var words = stringToSplit.Split(' ').Concat(new[] { "" });
            return
                words
                    .Skip(1)
                    .Aggregate(
                        words.Take(1).ToList(),
                        (a, w) =>
                        {
                            // The seed list holds the first word, so a.Last() always exists when
                            // the accumulator runs.
                            var last = a.Last();
                            // Splits an over-long last line into maximumLineLength-character
                            // pieces before the next word is considered.
                            while (last.Length > maximumLineLength)
                            {
                                a[a.Count() - 1] = last.Substring(0, maximumLineLength);
                                last = last.Substring(maximumLineLength);
                                a.Add(last);
                            }
                            var test = last + " " + w;
                            // Moves the word to a new line when joining it with a space would
                            // exceed the limit; otherwise it extends the current line.
                            if (test.Length > maximumLineLength)
                            {
                                a.Add(w);
                            }
                            else
                            {
                                a[a.Count() - 1] = test;
                            }
                            return a;
                        });
        }

        /// <summary>
        /// Method to crop Address so that it is placed appropriately 
        /// </summary>
        /// <param name="value"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private List<string> Crop(string value, int length)
        {
            // Breaks text at the space whose offset from the current line start is closest to
            // length. Example with length 5 and "aaa bbb ccc ddd": the space at offset 3 is 2
            // away, the next at offset 7 is no closer, so "aaa" is cut. Scanning resumes after it,
            // giving "aaa", "bbb", "ccc", "ddd". Null or empty input returns an empty list.
            List<string> lResults = new List<string>();
            if (string.IsNullOrEmpty(value)) return lResults;
            int iAdj = int.MaxValue;
            int iSpace = -1;
            int iStart = 0;
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == ' ')
                {
                    int iCur = i - iStart;
                    // The absolute distance between this space's offset and the wanted length; the
                    // strict less-than check below keeps the earlier space on a tie.
                    int iCurAdj = (iCur - length > 0) ? (iCur - length) : (length - iCur);
                    if ((iSpace < 0) || (iCurAdj < iAdj))
                    {
                        iSpace = i;
                        iAdj = iCurAdj;
                    }
                    else
                    {
                        // Once a later space is no closer, the line is cut at the best space found
                        // and scanning restarts just after it, since i is rewound to that space.
                        lResults.Add(value.Substring(iStart, iSpace - iStart));
                        i = iSpace;
                        iStart = i + 1;
                        iSpace = -1;
                        iAdj = int.MaxValue;
                    }
                }
            }
            // Handles the text after the last cut, which may hold one pending best space still to
            // be applied.
            if (iStart < value.Length)
            {
                if (iSpace >= 0)
                {
                    if (iAdj < (value.Length - iStart))
                    {
                        lResults.Add(value.Substring(iStart, iSpace - iStart));
                    }
                    iStart = iSpace + 1;
                }
                if (iStart < value.Length)
                {
                    lResults.Add(value.Substring(iStart));
                }
            }

            return lResults;
        }

    }
}
