/*
 * Builds an infrared inspection report as a PDF with iTextSharp, reading the record, reports,
 * summaries, hotspots, anomaly categories and signatory users through Entity Framework contexts. A
 * caller constructs it with a report type, awaits InitiateRecord, then calls CreatePDF. CreatePDF
 * opens the output file and writer and fills the document in order: front template with title
 * details, three more template pages, one page group per matching report, a summary cover and the
 * summary table. The document, writer, record and current-report fields are shared state that
 * every section builder reads, so those builders only work inside CreatePDF. Afterwards the output
 * folder is opened in Windows Explorer.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.EntityFrameworkCore;
using MelvinorDB;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace SmartInfraredSystem
{
    /// <summary>
    /// One instance builds one PDF for one report type. Its fields carry state between calls: the
    /// record and customer from InitiateRecord, the document and writer opened by CreatePDF, and
    /// the report currently being drawn. The private builders therefore depend on the call order
    /// that CreatePDF sets.
    /// </summary>
    public class SmartPDF
    {

        #region Properties
        /// <summary>
        /// Computes a new, unused output path on every read, so two reads can return different
        /// names once a file has been written. The name is the record's Refno, an underscore and
        /// the report type name, plus "_preview" when _preview is set. For Refno 12345 and BeforePM
        /// in the default folder this gives pdf\12345_BeforePM.pdf, then pdf\12345_BeforePM(1).pdf,
        /// (2) and so on while the earlier names exist.
        /// </summary>
        public string Filename
        {
            get
            {
                // Reading the property also overwrites the PDFFolder field with the configured
                // folder, which is how CreatePDF later opens the same folder it wrote to; before
                // the first read the field still holds the relative default.
                if (!string.IsNullOrEmpty(Config.PDFFolder))
                    PDFFolder = Config.PDFFolder;

                // Needs _record, so InitiateRecord must have completed first; a null _record
                // throws here.
                var filename = Path.Combine(PDFFolder, _record.Refno.ToString() + "_" + _type.ToString());
                if (_preview)
                    filename += "_preview";
                string filepath = filename + ".pdf";
                // Numbering starts at 1 and only applies once the plain name is taken; the
                // "_preview" suffix sits before the number, as in 12345_AfterPM_preview(1).pdf.
                int n = 1;
                while (File.Exists(filepath))
                {
                    filepath = $"{filename}({n}).pdf";
                    n++;
                }
                return filepath;
            }
        }
        #endregion Properties


        #region Fields

        /// <summary>
        /// Both base fonts load the same font file with the Windows-1252 code page and without
        /// embedding. f_cb serves the heading fonts and f_cn the body fonts, so either can be
        /// pointed at a different file without touching the other.
        /// </summary>
        private BaseFont f_cb;
        private BaseFont f_cn;
        private Customer _customer;

        /// <summary>
        /// Only affects the output file name, where it adds the preview suffix.
        /// </summary>
        public bool _preview;
        /// <summary>
        /// Cover-page titles keyed by ReportType names; AddTitlePageDetails falls back to the
        /// upper-cased type name for any type without a key.
        /// </summary>
        private Dictionary<string, string> typeTitle = new Dictionary<string, string>()
        {
            { ReportType.BeforePM.ToString(), "BEFORE PREVENTIVE MAINTENANCE"},
            { ReportType.AfterPM.ToString(), "TEST RESULT AFTER CORRECTIVE ACTION TAKEN"}
        };
        private string reportMonth = string.Empty;
        private List<string> reportDays = new List<string>();
        private string reportYear = string.Empty;
        /// <summary>
        /// Created by CreatePDF and read by GetSignatories for the bottom margin position, so it
        /// only holds a usable document during a CreatePDF run.
        /// </summary>
        public Document document;
        public string docContent;
        /// <summary>
        /// Assigned from the using block in CreatePDF. Template imports and every absolutely placed
        /// table write through its DirectContent, and it is disposed once CreatePDF leaves that
        /// block.
        /// </summary>
        private PdfWriter writer;
        private iTextSharp.text.Font h1;
        private iTextSharp.text.Font h2;
        private iTextSharp.text.Font h2_red;
        private iTextSharp.text.Font normal;
        private iTextSharp.text.Font bold;
        private iTextSharp.text.Font underline;
        private iTextSharp.text.Font small;
        private iTextSharp.text.Font small_bold;
        /// <summary>
        /// Letterhead image path, relative to the process working directory; it is loaded for each
        /// report page and for the summary.
        /// </summary>
        private string imageURL = "letterhead.jpg";
        private string _pageSize;
        private InfraredRecord _record;
        /// <summary>
        /// The report currently being drawn. CreatePDF sets it before each AddReports call. After
        /// the loop it keeps the last matching report, which the summary's signatory block then
        /// reads; it stays null when no report matches the type.
        /// </summary>
        private InfraredReport _report;
        private ReportType _type;
        /// <summary>
        /// Default relative output folder; the Filename getter replaces it with the configured
        /// folder whenever one is set.
        /// </summary>
        private string PDFFolder = "pdf";
        /// <summary>
        /// Background colours for anomaly labels. Lookups use the label exactly as stored, so
        /// matching is case-sensitive: a label stored as "Serious" is shown upper-cased but gets
        /// white, since only "SERIOUS" is a key.
        /// </summary>
        private Dictionary<string, BaseColor> BGColor = new Dictionary<string, BaseColor>()
        {
            {"IMMEDIATE", BaseColor.RED},
            {"ADVISORY",  BaseColor.GREEN},
            {"SERIOUS",  BaseColor.ORANGE},
            {"INTERMEDIATE",  BaseColor.YELLOW},
        };

        private Dictionary<string, iTextSharp.text.Font> FontColor = new Dictionary<string, iTextSharp.text.Font>();

        /// <summary>
        /// Context opened in the constructor with the program's connection string and kept for the
        /// instance's lifetime. AddSummary queries anomalies and hotspots through it, while the
        /// other methods open their own short-lived contexts.
        /// </summary>
        private melvinordbContext _dbContext;
        #endregion Fields

        #region Constructor
        /// <summary>
        /// Loads its fonts from fixed Windows paths, so construction fails if the font file cannot
        /// be read.
        /// </summary>
        public SmartPDF(ReportType type)
        {
            _dbContext = new melvinordbContext(Program.ConnectionString);
            _type = type;
            // On .NET Core the Windows-1252 code page used by the CreateFont calls below is only
            // available after this provider is registered, so this line must stay ahead of them.
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
            // NOT_EMBEDDED leaves the font out of the PDF, so readers substitute a font or use
            // their own copy of it.
            f_cb = BaseFont.CreateFont("c:\\windows\\fonts\\tahoma.ttf", BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
            f_cn = BaseFont.CreateFont("c:\\windows\\fonts\\tahoma.ttf", BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
            // Any font that needs f_cb or f_cn must be built after those lines.
            bold = new iTextSharp.text.Font(f_cn, 8, iTextSharp.text.Font.BOLD);

            // Heading fonts use f_cb: 16 points for h1, 11 points for h2, and a red 11-point
            // h2_red for the section title boxes.
            h1 = new iTextSharp.text.Font(f_cb, 16, iTextSharp.text.Font.NORMAL);
            h2 = new iTextSharp.text.Font(f_cb, 11, iTextSharp.text.Font.NORMAL);
            h2_red = new iTextSharp.text.Font(f_cb, 11, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.RED);
            // Body fonts use f_cn at 8 points for normal text and 6 points for the summary tables.
            normal = new iTextSharp.text.Font(f_cn, 8, iTextSharp.text.Font.NORMAL);
            small = new iTextSharp.text.Font(f_cn, 6, iTextSharp.text.Font.NORMAL);
            small_bold = new iTextSharp.text.Font(f_cn, 6, iTextSharp.text.Font.BOLD);
            underline = new iTextSharp.text.Font(f_cn, 8, iTextSharp.text.Font.UNDERLINE);

            FontColor = new Dictionary<string, iTextSharp.text.Font>()
                {
                    { "IMMEDIATE", new iTextSharp.text.Font(f_cn, 6, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.RED) },
                    { "ADVISORY",  new iTextSharp.text.Font(f_cn, 6, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.GREEN) },
                    { "SERIOUS",  new iTextSharp.text.Font(f_cn, 6, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.ORANGE) },
                    { "INTERMEDIATE",  new iTextSharp.text.Font(f_cn, 6, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.YELLOW) },
                };
        }
        #endregion Constructor

        #region Events
        /// <summary>
        /// Must be awaited before CreatePDF. It fills _record with its reports and summaries and
        /// fills _customer, which is null when no customer matches.
        /// </summary>
        public async Task InitiateRecord(InfraredRecord record)
        {
            // Re-fetches the full record by Refno, so only Refno and Customerid of the passed
            // object are used; a record whose Refno is null throws when Value is read.
            _record = await InfraredRecord.GetRecordDetails(record.Refno.Value);
            // A separate context is opened for the customer lookup and disposed when the method
            // returns.
            using var context = new melvinordbContext(Program.ConnectionString);
            // FirstOrDefaultAsync leaves _customer null when no row matches; PdfHeader guards
            // every customer field for that case.
            _customer = await context.Customers.Where(x => x.Id == record.Customerid).FirstOrDefaultAsync();
        }

        /// <summary>
        /// Copies every page of a template PDF onto the document at its original size and offset.
        /// When title is false, a new page follows each one. A missing or unreadable template is
        /// only logged to the console and the run continues without it. The PdfReader is freed and
        /// closed once its pages are added.
        /// </summary>
        private void AddPdfPage(PdfWriter writer, string pdfPath, Document document, bool title = false)
        {
            PdfReader reader = null;
            try
            {
                reader = new PdfReader(pdfPath); // Load the source PDF
                for (int i = 1; i <= reader.NumberOfPages; i++)
                {
                    // Importing needs an open writer, which CreatePDF ensures by calling
                    // document.Open before the first template.
                    PdfImportedPage page = writer.GetImportedPage(reader, i);
                    writer.DirectContent.AddTemplate(page, 1f, 0, 0, 1, 0, 0); // Add the page to current document

                    // With title set, every page of the template is drawn onto the same current
                    // page, one over another. The page stays open so AddTitlePageDetails can add
                    // its table on top of the first template.
                    if (!title)
                        document.NewPage(); // Create a new page for the next one
                }
                // FreeReader writes out the imported page data held for this reader, so the reader
                // can be closed before the document itself is closed.
                writer.FreeReader(reader);
                reader.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception: " + e.Message);
            }
        }

        private void AddTitlePageDetails(iTextSharp.text.Document document)
        {
            BaseFont.CreateFont("c:\\windows\\fonts\\calibri.ttf", BaseFont.IDENTITY_H, true);

            PdfContentByte cb = writer.DirectContent;
            PdfPTable table = null;
            PdfPCell cell = null;

            // Nine equal columns form a grid for placing text in the right-hand five columns. The
            // computed width only matters as a ratio, since SetWidths takes relative values.
            table = new PdfPTable(9);
            float width = (document.PageSize.Width - table.SpacingBefore - table.SpacingAfter) / 9;
            // TotalWidth has no effect here because LockedWidth is not set. document.Add uses
            // WidthPercentage instead, so the table fills the width between the 35-point margins,
            // 612 - 35 - 35 = 542 points, about 60 points per column.
            table.TotalWidth = 580f;
            float[] header = { width, width, width, width, width, width, width, width, width };
            table.WidthPercentage = 100;
            table.SetWidths(header);


            cell = new PdfPCell(new Phrase("", h2));
            cell.PaddingTop = 10;
            cell.Colspan = 9;
            // An empty full-width row fixed at 500 points high pushes all the following rows about
            // 500 points down from the top margin.
            cell.FixedHeight = 500;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);

            // Each text row that follows starts with an empty four-column cell and puts its text
            // in the remaining five columns, which centres the text in the right-hand part of the
            // page. Every row must add up to nine columns, since an incomplete last row is not
            // drawn.
            cell = new PdfPCell(new Phrase("", h2));
            cell.PaddingTop = 10;
            cell.Colspan = 4;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);

            // This local h1 hides the 16-point field of the same name for the rest of the method.
            var h1 = new iTextSharp.text.Font(f_cb, 20, iTextSharp.text.Font.ITALIC);
            cell = new PdfPCell(new Phrase("FOR", h1));
            cell.Colspan = 5;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase(" ", h2));
            cell.Colspan = 9;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase(" ", h2));
            cell.Colspan = 4;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);
            var titleFont = new iTextSharp.text.Font(f_cb, 14, iTextSharp.text.Font.ITALIC);
            // typeTitle has keys only for BeforePM and AfterPM. Any other ReportType shows its own
            // name in capitals.
            cell = new PdfPCell(new Phrase(typeTitle.TryGetValue(_type.ToString(), out var title) ? title : _type.ToString().ToUpper(), titleFont));
            cell.Colspan = 5;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase("", h2));
            cell.Colspan = 4;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);
            var h3 = new iTextSharp.text.Font(f_cb, 18, iTextSharp.text.Font.ITALIC, iTextSharp.text.BaseColor.RED);
            // Uses the record's own Customer navigation rather than _customer; a single space
            // keeps the row height when the name or address is missing.
            cell = new PdfPCell(new Phrase(_record.Customer?.Name ?? " ", h3));
            cell.Colspan = 5;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);
            cell = new PdfPCell(new Phrase("", h2));
            cell.Colspan = 4;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);
            var h4 = new iTextSharp.text.Font(f_cn, 12, iTextSharp.text.Font.ITALIC);
            cell = new PdfPCell(new Phrase(_record.Customer?.Address ?? " ", h4));
            cell.Colspan = 5;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            table.AddCell(cell);
            bool firstDate = true;
            // Collects the distinct inspection dates of the matching reports: BeforeDate for
            // BeforePM and AfterDate for every other type. Duplicates are removed after
            // formatting, so two reports on the same day give one entry, and the list keeps the
            // order in which dates first appear.
            var reports = _record.Reports.Where(x => x.Type == _type);
            var dates = new List<string>() { };
            foreach (var x in reports)
            {
                if (_type == ReportType.BeforePM)
                {
                    // Reports without the relevant date are skipped, so no date rows appear when
                    // none of the reports has one.
                    if (x.BeforeDate.HasValue && !dates.Contains((x.BeforeDate?.ToString("MMMM dd, yyyy"))))
                        dates.Add((x.BeforeDate?.ToString("MMMM dd, yyyy")));
                }
                else
                {
                    if (x.AfterDate.HasValue && !dates.Contains((x.AfterDate?.ToString("MMMM dd, yyyy"))))
                        dates.Add((x.AfterDate?.ToString("MMMM dd, yyyy")));
                }
            }
            foreach (var date in dates)
            {
                // Only the first date carries the "DATE:" prefix. With two dates, the first row
                // reads "DATE:" followed by the first date and the second row shows only the
                // second date, both right-aligned across all nine columns in month-name, two-digit
                // day, four-digit year form.
                cell = new PdfPCell(new Phrase((firstDate ? "DATE:  " : "") + date, h4));
                cell.Colspan = 9;
                cell.HorizontalAlignment = Element.ALIGN_RIGHT;
                cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
                table.AddCell(cell);
                firstDate = false;
            }
            // The table goes into the normal flow of the page that already holds the front-page
            // template drawn through direct content, so the two overlap on that page.
            document.Add(table);
        }

        public void DownloadPDF()
        {

        }

        /// <summary>
        /// Needs InitiateRecord to have completed. The document, file and writer only exist inside
        /// this method, and every section builder is called from within its using block.
        /// </summary>
        public void CreatePDF()
        {
            var font = FontFactory.GetFont("Arial", 9, iTextSharp.text.Font.NORMAL, BaseColor.BLACK);

            // 612 by 936 points is 8.5 by 13 inches at 72 points per inch.
            var pageSize = new iTextSharp.text.Rectangle(612, 936);

            // Margins are 35 left, 35 right, 15 top and 50 bottom, so document.Bottom is 50; the
            // footer and signatory blocks are positioned from that value.
            document = new Document(pageSize, 35, 35, 15, 50);
            // The configured folder, or the relative "pdf" folder, is created when missing.
            if (!Directory.Exists(string.IsNullOrEmpty(Config.PDFFolder) ? "pdf" : Config.PDFFolder))
                Directory.CreateDirectory(string.IsNullOrEmpty(Config.PDFFolder) ? "pdf" : Config.PDFFolder);
            // Filename is read once here, which fixes the name for this run; FileMode.Create would
            // replace an existing file of that name. The writer is kept in the field so the helper
            // methods can reach its direct content.
            using (var fs = new FileStream(Filename, FileMode.Create, FileAccess.Write))
            using (var pdfWriter = writer = PdfWriter.GetInstance(document, fs))
            {
                // The document must be open before any template page can be imported or any
                // element added.
                document.Open();

                // Template paths are relative to the working directory; a missing template is
                // skipped and the run goes on without its pages.
                string frontPageTemplate = @"Template\1. Thermal Scanning front page.pdf";
                // The front page uses title mode so the page stays open for the title details
                // drawn next; the following NewPage then ends it.
                AddPdfPage(writer, frontPageTemplate, document, true);
                AddTitlePageDetails(document);
                document.NewPage();

                string contentsTemplate = @"Template\2. Table of Contents.pdf";
                // In non-title mode AddPdfPage already starts a new page after each template page,
                // and iTextSharp ignores NewPage on a page that has nothing on it, so the extra
                // call here does not create a blank page.
                AddPdfPage(writer, contentsTemplate, document, false);
                document.NewPage();

                string definitionsTemplate = @"Template\3. Thermography; Definitions & Interpretations.pdf";
                AddPdfPage(writer, definitionsTemplate, document, false);
                document.NewPage();
                string reportsCoverTemplate = @"Template\4. Thermographic Reports and Interpretation Cover Page.pdf";
                AddPdfPage(writer, reportsCoverTemplate, document, false);
                document.NewPage();

                //Addn report
                foreach (var report in _record.Reports.Where(x => x.Type == _type))
                {
                    // _report must be set before AddReports because each section builder reads it;
                    // the loop leaves it on the last matching report.
                    _report = report;
                    AddReports(document);
                    // Each report starts on its own page; if a report's content overflows,
                    // iTextSharp carries its tables on to further pages before this break.
                    document.NewPage();
                }


                string summaryCoverTemplate = @"Template\5. Summary Cover page.pdf";
                AddPdfPage(writer, summaryCoverTemplate, document, false);
                document.NewPage();

                //Add Summary
                AddSummary(document);



                // Close finishes and writes the PDF while the writer and file stream are still
                // open, so it has to stay inside the using block.
                document.Close();

            }

            // Uses the PDFFolder field, which the Filename getter updated to the configured
            // folder, so Explorer opens the folder that holds the new file.
            OpenDirectory(PDFFolder);
        }
        // Method to open a directory in Windows File Explorer
        public static void OpenDirectory(string directoryPath)
        {
            try
            {
                // Use Process.Start to open the directory in Windows File Explorer
                Process.Start("explorer.exe", directoryPath);
            }
            catch (Exception ex)
            {
                // A failure to start Explorer is only written to the console; the PDF is already
                // complete at this point.
                Console.WriteLine("Error: " + ex.Message);
            }
        }


        /// <summary>
        /// Builds the summary page as one flowing table: a letterhead, the anomaly category legend,
        /// then the report-derived summaries and the other summaries, each under its own header
        /// row. The column count depends on the report type, and every row must add up to it.
        /// </summary>
        private void AddSummary(Document document)
        {
            PdfPTable datatable = null;
            PdfPCell cell = null;
            // Column widths are relative, and both sets add up to 650: 30+80+80+80+160+160+60 for
            // seven columns, and 30+60+60+60+135+135+135+35 for the eight AfterPM columns, which
            // add Corrective Action Taken.
            int columnCount = 7;
            float[] relativeWidths = { 30, 80, 80, 80, 160, 160, 60 };
            if (_type == ReportType.AfterPM)
            {
                columnCount = 8;
                relativeWidths = new float[] { 30, 60, 60, 60, 135, 135, 135, 35 };
            }
            datatable = new PdfPTable(columnCount);
            datatable.WidthPercentage = 100;
            datatable.TotalWidth = 650;
            datatable.SetWidths(relativeWidths);

            var image = iTextSharp.text.Image.GetInstance(this.imageURL);
            // ScaleToFit keeps the aspect ratio, shrinking or enlarging the image until it fits
            // within 580 by 100 points.
            image.ScaleToFit(580f, 100f);
            cell = new PdfPCell();
            cell.Colspan = columnCount;
            cell.AddElement(image);
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            datatable.AddCell(cell);

            cell = new PdfPCell(new Phrase("TEMPERATURE RISE CATEGORY CLASSIFICATION / RECOMMENDED ACTION", small_bold));
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            cell.Colspan = columnCount;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            datatable.AddCell(cell);

            cell = new PdfPCell(new Phrase("( Temperature Difference Between Equipment and Ambient Temperature )", small));
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            cell.Colspan = columnCount;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            datatable.AddCell(cell);

            // One legend row per anomaly category in the database. Each row is a blank cell,
            // description, stage, label and a definition spanning 3 columns (1+1+1+1+3 = 7) or 4
            // for AfterPM (1+1+1+1+4 = 8), so the row always matches the column count.
            foreach (var item in _dbContext.InfraredAnomalies.ToList())
            {
                cell = new PdfPCell(new Phrase(" ", small));
                cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);

                cell = new PdfPCell(new Phrase(item.Description, small));
                cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);

                cell = new PdfPCell(new Phrase(item.Stage, small));
                cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);

                BaseColor bgColor;
                // The legend colour comes from the category's Color field, compared without regard
                // to case, whereas the per-report cells below look the label up in BGColor. Color
                // and Label are dereferenced directly, so each category needs both set.
                switch (item.Color.ToLower())
                {
                    case "red":
                        bgColor = BaseColor.RED;
                        break;
                    case "green":
                        bgColor = BaseColor.GREEN;
                        break;
                    case "orange":
                        bgColor = BaseColor.ORANGE;
                        break;
                    case "yellow":
                        bgColor = BaseColor.YELLOW;
                        break;
                    default:
                        bgColor = BaseColor.WHITE; // Default color if none of the cases match
                        break;
                }

                cell = new PdfPCell(new Phrase(item.Label.ToUpper(), small));
                cell.BackgroundColor = bgColor;
                cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);

                cell = new PdfPCell(new Phrase(item.Definition, small));
                cell.Colspan = _type == ReportType.AfterPM ? 4 : 3;
                cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
            }









            // A blank full-width row separates the legend from the first summary section.
            cell = new PdfPCell(new Phrase(" ", small_bold));
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            cell.Colspan = columnCount;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            datatable.AddCell(cell);

            cell = new PdfPCell(new Phrase("List of Inspected Equipments", small));
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            cell.Colspan = columnCount;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            datatable.AddCell(cell);

            // Header row for the report-derived summaries: five data columns, six for AfterPM,
            // then the anomaly column, which together match the column count.
            cell = new PdfPCell(new Phrase("Report No.", small));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.BackgroundColor = BaseColor.LIGHT_GRAY;
            datatable.AddCell(cell);

            cell = new PdfPCell(new Phrase("Location", small));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.BackgroundColor = BaseColor.LIGHT_GRAY;
            datatable.AddCell(cell);

            cell = new PdfPCell(new Phrase("Equipment ID", small));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.BackgroundColor = BaseColor.LIGHT_GRAY;
            datatable.AddCell(cell);

            cell = new PdfPCell(new Phrase("Component", small));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.BackgroundColor = BaseColor.LIGHT_GRAY;
            datatable.AddCell(cell);

            cell = new PdfPCell(new Phrase("Evaluation", small));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.BackgroundColor = BaseColor.LIGHT_GRAY;
            datatable.AddCell(cell);

            if (_type == ReportType.AfterPM)
            {
                cell = new PdfPCell(new Phrase("Corrective Action Taken", small));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                cell.BackgroundColor = BaseColor.LIGHT_GRAY;
                datatable.AddCell(cell);
            }

            cell = new PdfPCell(new Phrase("Recommendation", small));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.BackgroundColor = BaseColor.LIGHT_GRAY;
            datatable.AddCell(cell);

            cell = new PdfPCell(new Phrase("Category of Anomaly", small));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.BackgroundColor = BaseColor.LIGHT_GRAY;
            datatable.AddCell(cell);

            var summaries = _record.Summaries;
            // Only summaries created from reports and of this report type are listed, ordered by
            // ReportId so the rows follow the report order.
            foreach (var summary in summaries.Where(x => x.FromReport && x.Type == _type).OrderBy(x => x.ReportId).ToList())
            {
                // Cells are added in the same order as the header, with the corrective action cell
                // only for AfterPM, so each row stays aligned with its header.
                cell = new PdfPCell(new Phrase(summary.ReportNo.ToString(), small));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);

                // location
                cell = new PdfPCell(new Phrase(summary.Location, small));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);

                // equipment id
                cell = new PdfPCell(new Phrase(summary.EquipmentId, small));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);

                // component
                cell = new PdfPCell(new Phrase(summary.Component, small));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);


                //condition
                cell = new PdfPCell(new Phrase(summary.Condition, small));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);

                //action
                if (_type == ReportType.AfterPM)
                {
                    cell = new PdfPCell(new Phrase(summary.CorrectiveActionsTaken, small));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    datatable.AddCell(cell);
                }

                //rec
                cell = new PdfPCell(new Phrase(summary.Recommendation, small));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
                //anomaly
                var innercell = new PdfPCell();
                // Runs one database query per summary row, joining the report's hotspots to their
                // anomaly categories; a report with no hotspots gives an empty inner table.
                var list = (from x in _dbContext.InfraredHotspots
                            join y in _dbContext.InfraredAnomalies on x.AnomalyId equals y.Id
                            select new { Hotspots = x, Anomaly = y })
                            .Where(x => x.Hotspots.ReportId == summary.ReportId)
                            .ToList();
                PdfPTable innerTable = new PdfPTable(1);
                // Each hotspot adds one row to the inner table, so a report with three hotspots
                // shows three stacked labels in the anomaly column.
                foreach (var item in list)
                {
                    var f_font = this.small;
                    var innerCell = new PdfPCell(new Phrase(item.Anomaly?.Label?.ToUpper(), f_font));
                    // The label is upper-cased for display but looked up in BGColor as stored, so
                    // only labels already stored in capitals get a colour.
                    innerCell.BackgroundColor = BGColor.ContainsKey(item?.Anomaly?.Label) ? BGColor[item.Anomaly?.Label] : BaseColor.WHITE;
                    innerCell.HorizontalAlignment = Element.ALIGN_CENTER;
                    innerCell.VerticalAlignment = Element.ALIGN_MIDDLE;
                    innerCell.HorizontalAlignment = Element.ALIGN_CENTER;
                    innerTable.AddCell(innerCell);
                }
                // The nested table becomes the last cell of the row, which completes it.
                cell = new PdfPCell(innerTable);
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
            }

            // A blank full-width row separates the two summary sections.
            cell = new PdfPCell(new Phrase(" ", small_bold));
            cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            cell.Colspan = columnCount;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            datatable.AddCell(cell);

            cell = new PdfPCell(new Phrase("Report No.", small));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.BackgroundColor = BaseColor.LIGHT_GRAY;
            datatable.AddCell(cell);

            cell = new PdfPCell(new Phrase("Location", small));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.BackgroundColor = BaseColor.LIGHT_GRAY;
            datatable.AddCell(cell);

            cell = new PdfPCell(new Phrase("Equipment ID", small));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.BackgroundColor = BaseColor.LIGHT_GRAY;
            datatable.AddCell(cell);

            cell = new PdfPCell(new Phrase("Component", small));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.BackgroundColor = BaseColor.LIGHT_GRAY;
            datatable.AddCell(cell);

            cell = new PdfPCell(new Phrase("Evaluation", small));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.BackgroundColor = BaseColor.LIGHT_GRAY;
            datatable.AddCell(cell);

            if (_type == ReportType.AfterPM)
            {
                cell = new PdfPCell(new Phrase("Corrective Action Taken", small));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                cell.BackgroundColor = BaseColor.LIGHT_GRAY;
                datatable.AddCell(cell);
            }

            cell = new PdfPCell(new Phrase("Recommendation", small));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.BackgroundColor = BaseColor.LIGHT_GRAY;
            datatable.AddCell(cell);

            // Same header as the first section, except that the last column is titled Anomaly
            // (Level).
            cell = new PdfPCell(new Phrase("Anomaly (Level)", small));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.BackgroundColor = BaseColor.LIGHT_GRAY;
            datatable.AddCell(cell);

            // Summaries not created from reports, in the order the record holds them. Their
            // anomaly comes from the summary's own Anomaly navigation instead of a hotspot query,
            // so each row shows at most one label.
            foreach (var summary in summaries.Where(x => !x.FromReport && x.Type == _type).ToList())
            {
                cell = new PdfPCell(new Phrase(summary.ReportNo.ToString(), small));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);

                // location
                cell = new PdfPCell(new Phrase(summary.Location, small));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);

                // equipment id
                cell = new PdfPCell(new Phrase(summary.EquipmentId, small));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);

                // component
                cell = new PdfPCell(new Phrase(summary.Component, small));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);


                //condition
                cell = new PdfPCell(new Phrase(summary.Condition, small));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);

                //action
                if (_type == ReportType.AfterPM)
                {
                    cell = new PdfPCell(new Phrase(summary.CorrectiveActionsTaken, small));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    datatable.AddCell(cell);
                }

                //rec
                cell = new PdfPCell(new Phrase(summary.Recommendation, small));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
                //anomaly

                BaseColor bgColor;
                // A summary without an Anomaly gives null here, which falls to the default white
                // case.
                switch (summary.Anomaly?.Color.ToLower())
                {
                    case "red":
                        bgColor = BaseColor.RED;
                        break;
                    case "green":
                        bgColor = BaseColor.GREEN;
                        break;
                    case "orange":
                        bgColor = BaseColor.ORANGE;
                        break;
                    case "yellow":
                        bgColor = BaseColor.YELLOW;
                        break;
                    default:
                        bgColor = BaseColor.WHITE;
                        break;
                }
                var f_font = this.small;
                // A missing anomaly or label leaves the cell text empty.
                cell = new PdfPCell(new Phrase(summary?.Anomaly?.Label?.ToUpper(), f_font));
                cell.BackgroundColor = bgColor;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
            }
            // The whole summary is added as one table, so iTextSharp splits it across pages as
            // needed.
            document.Add(datatable);


            //Get Signatories
            GetSignatories();

            // The footer table is drawn at an absolute position rather than added to the flow, so
            // it lands on whatever page is current once the summary table ends. TotalWidth is the
            // width that WriteSelectedRows uses.
            PdfPTable footerTable = new PdfPTable(1)
            {
                WidthPercentage = 100,
                TotalWidth = 580
            };

            var footer = iTextSharp.text.Image.GetInstance(@"footer.jpg");
            footer.ScaleToFit(580f, 100f);
            cell = new PdfPCell();
            cell.Padding = 0;
            cell.AddElement(footer);
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            footerTable.AddCell(cell);

            // Rows 0 to -1 means all rows. The table's top edge is placed at x = 15 and y =
            // document.Bottom, 50 points up from the page edge, so the footer sits in the bottom
            // margin.
            footerTable.WriteSelectedRows(0, -1, 15, document.Bottom, writer.DirectContent);

        }

        private void AddReportsWithMargin(Document document)
        {
            int letterhead = 1;
            PdfPTable headerTable = null;
            PdfPCell cell = null;

            headerTable = new PdfPTable(1);
            headerTable.WidthPercentage = 100;
            headerTable.TotalWidth = 650;
            if (letterhead != 0)
            {
                var image = iTextSharp.text.Image.GetInstance(imageURL);
                image.ScaleToFit(580f, 100f);
                cell = new PdfPCell();
                cell.AddElement(image);
                cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
                headerTable.AddCell(cell);
            }
            document.Add(headerTable);


            var header = PdfHeader();
            document.Add(header);

            var spaceritem = new Paragraph(" ");
            spaceritem.Font.Size = 4;
            document.Add(spaceritem);

            var body = PdfBody();
            document.Add(body);
            document.Add(spaceritem);

            var hotspot = GetHotspot();
            document.Add(hotspot);
            document.Add(spaceritem);


            var subject = GetSubject();
            document.Add(subject);
            document.Add(spaceritem);
            document.Add(spaceritem);

            var evaluation = GetEvaluation();
            document.Add(evaluation);
            document.Add(spaceritem);
            document.Add(spaceritem);

            var recommendation = GetRecommendation();
            document.Add(recommendation);
            document.Add(spaceritem);
            document.Add(spaceritem);

            var correctiveaction = GetCorrectiveAction();
            document.Add(correctiveaction);
            document.Add(spaceritem);
            document.Add(spaceritem);

            //Get Signatories
            GetSignatories();

            PdfPTable footerTable = new PdfPTable(1)
            {
                WidthPercentage = 100,
                TotalWidth = 580
            };

            var footer = iTextSharp.text.Image.GetInstance(@"footer.jpg");
            footer.ScaleToFit(580f, 100f);
            cell = new PdfPCell();
            cell.Padding = 0;
            cell.AddElement(footer);
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            footerTable.AddCell(cell);

            footerTable.WriteSelectedRows(0, -1, 15, document.Bottom, writer.DirectContent);

        }

        /// <summary>
        /// Lays out one report's sections in the page flow: letterhead, header table, images,
        /// hotspot data, subjects, evaluation, recommendation and corrective action. It then draws
        /// the signatories and footer at fixed positions on the page that is current at the end.
        /// </summary>
        private void AddReports(Document document)
        {
            // letterhead is fixed at 1, so the letterhead row is always added.
            int letterhead = 1;
            PdfPTable headerTable = null;
            PdfPCell cell = null;

            headerTable = new PdfPTable(1);
            headerTable.WidthPercentage = 100;
            // 540 points is close to the 542-point width between the margins; the image is scaled
            // to fit 540 by 100 points, keeping its aspect ratio.
            headerTable.TotalWidth = 540;
            if (letterhead != 0)
            {
                var image = iTextSharp.text.Image.GetInstance(imageURL);
                image.ScaleToFit(540f, 100f);
                cell = new PdfPCell();
                cell.AddElement(image);
                cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
                headerTable.AddCell(cell);
            }
            document.Add(headerTable);


            var header = PdfHeader();
            document.Add(header);

            // One spacer paragraph with a 4-point font is reused between sections, adding a small
            // gap each time it is added.
            var spaceritem = new Paragraph(" ");
            spaceritem.Font.Size = 4;
            document.Add(spaceritem);

            var body = PdfBody();
            document.Add(body);
            document.Add(spaceritem);

            var hotspot = GetHotspot();
            document.Add(hotspot);
            document.Add(spaceritem);


            var subject = GetSubject();
            document.Add(subject);
            document.Add(spaceritem);
            document.Add(spaceritem);

            var evaluation = GetEvaluation();
            document.Add(evaluation);
            document.Add(spaceritem);
            document.Add(spaceritem);

            var recommendation = GetRecommendation();
            document.Add(recommendation);
            document.Add(spaceritem);
            document.Add(spaceritem);

            var correctiveaction = GetCorrectiveAction();
            document.Add(correctiveaction);
            document.Add(spaceritem);
            document.Add(spaceritem);

            //Get Signatories
            GetSignatories();

            // Placed the same way as the summary footer, at the bottom margin of the current page,
            // below the signatory table that GetSignatories draws 70 points higher.
            PdfPTable footerTable = new PdfPTable(1)
            {
                WidthPercentage = 100,
                TotalWidth = 580
            };

            var footer = iTextSharp.text.Image.GetInstance(@"footer.jpg");
            footer.ScaleToFit(580f, 100f);
            cell = new PdfPCell();
            cell.Padding = 0;
            cell.AddElement(footer);
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            footerTable.AddCell(cell);

            footerTable.WriteSelectedRows(0, -1, 15, document.Bottom, writer.DirectContent);

        }

        /// <summary>
        /// Builds the four-column header grid. Customer Name spans two rows, which shapes every
        /// row: row 1 is the name label, name, Reference No. and its value; row 2 fills only
        /// columns 3 and 4 with Report No.; row 3 is Address and a two-column Date of Inspection
        /// label; rows 4 to 6 pair Equipment ID, Component and Location with Previous Scan, Before
        /// PM and After PM.
        /// </summary>
        private PdfPTable PdfHeader()
        {
            PdfPTable headerTable = new PdfPTable(4);
            headerTable.TotalWidth = 540;
            // Relative widths 70:330:70:70 add up to 540.
            float[] header = { 70, 330, 70, 70 };
            headerTable.WidthPercentage = 100;
            headerTable.SetWidths(header);

            var listName = SplitToLines(_customer?.Name, 70).ToList();

            headerTable.AddCell(CreateCell("Customer Name", bold, rowspan: 2, hAlign: Element.ALIGN_LEFT, vAlign: Element.ALIGN_MIDDLE));
            headerTable.AddCell(CreateCell(
                _customer?.Name ?? string.Empty, normal, rowspan: 2, hAlign: Element.ALIGN_LEFT, vAlign: Element.ALIGN_MIDDLE));

            // Inserts a hyphen after the fourth character, so a Refno of 12345678 shows as
            // 1234-5678; a Refno whose text is shorter than four characters makes Insert throw.
            var refNo = _record.Refno.ToString()?.Insert(0004, "-");

            headerTable.AddCell(CreateCell("Reference No.", bold, hAlign: Element.ALIGN_LEFT, vAlign: Element.ALIGN_MIDDLE));
            headerTable.AddCell(CreateCell(refNo, normal, hAlign: Element.ALIGN_CENTER, vAlign: Element.ALIGN_MIDDLE));

            headerTable.AddCell(CreateCell("Report No.", bold, hAlign: Element.ALIGN_LEFT, vAlign: Element.ALIGN_MIDDLE));
            headerTable.AddCell(CreateCell(_report?.ReportNo?.ToString(), normal, hAlign: Element.ALIGN_CENTER, vAlign: Element.ALIGN_MIDDLE));

            headerTable.AddCell(CreateCell("Address", bold, hAlign: Element.ALIGN_LEFT, vAlign: Element.ALIGN_MIDDLE));
            headerTable.AddCell(CreateCell(_customer?.Address ?? string.Empty, normal, hAlign: Element.ALIGN_LEFT, vAlign: Element.ALIGN_MIDDLE));


            headerTable.AddCell(CreateCell("Date of Inspection", bold, colspan: 2, hAlign: Element.ALIGN_CENTER, vAlign: Element.ALIGN_MIDDLE));


            headerTable.AddCell(CreateCell("Equipment ID", bold, hAlign: Element.ALIGN_LEFT, vAlign: Element.ALIGN_MIDDLE));
            // From here on _report is dereferenced directly, so PdfHeader must only run while a
            // report is set.
            headerTable.AddCell(CreateCell(_report.Equipment, normal, hAlign: Element.ALIGN_LEFT, vAlign: Element.ALIGN_MIDDLE));

            headerTable.AddCell(CreateCell("Previous Scan", bold, hAlign: Element.ALIGN_LEFT, vAlign: Element.ALIGN_MIDDLE));
            // Missing dates become null phrase text and show as empty cells.
            headerTable.AddCell(CreateCell(_report.PreviousScanDate?.ToString("MMMM dd, yyyy"), normal, hAlign: Element.ALIGN_LEFT, vAlign: Element.ALIGN_MIDDLE));


            headerTable.AddCell(CreateCell("Component", bold, hAlign: Element.ALIGN_LEFT, vAlign: Element.ALIGN_MIDDLE));
            headerTable.AddCell(CreateCell(_report.Component, normal, hAlign: Element.ALIGN_LEFT, vAlign: Element.ALIGN_MIDDLE));


            headerTable.AddCell(CreateCell("Before PM", bold, hAlign: Element.ALIGN_LEFT, vAlign: Element.ALIGN_MIDDLE));
            headerTable.AddCell(CreateCell(_report.BeforeDate?.ToString("MMMM dd, yyyy"), normal, hAlign: Element.ALIGN_LEFT, vAlign: Element.ALIGN_MIDDLE));

            headerTable.AddCell(CreateCell("Location", bold, hAlign: Element.ALIGN_LEFT, vAlign: Element.ALIGN_MIDDLE));
            headerTable.AddCell(CreateCell(_report.Location, normal, hAlign: Element.ALIGN_LEFT, vAlign: Element.ALIGN_MIDDLE));

            headerTable.AddCell(CreateCell("After PM", bold, hAlign: Element.ALIGN_LEFT, vAlign: Element.ALIGN_MIDDLE));
            headerTable.AddCell(CreateCell(_report.AfterDate?.ToString("MMMM dd, yyyy"), normal, hAlign: Element.ALIGN_LEFT, vAlign: Element.ALIGN_MIDDLE));


            return headerTable;
        }

        private void SetRightColumn(PdfPTable table, PdfPCell cell, int row)
        {
            switch (row)
            {
                case 2:
                    SetRightValues(table, cell, "Report No.", _report.ReportNo.ToString(), true);
                    break;
                case 3:
                    SetRightValues(table, cell, "Date of Inspection", "", true);
                    break;
                case 4:
                    SetRightValues(table, cell, "Previous Scan", _report.PreviousScanDate?.ToString("MMMM dd, yyyy"), true);
                    break;
                case 5:
                    SetRightValues(table, cell, "Before PM", _report.BeforeDate?.ToString("MMMM dd, yyyy"), true);
                    break;
                case 6:
                    SetRightValues(table, cell, "After PM", _report.AfterDate?.ToString("MMMM dd, yyyy"), true);
                    break;
                default:
                    SetRightValues(table, cell, "", "");
                    break;
            }
        }

        private void SetRightValues(PdfPTable table, PdfPCell cell, string label, string value, bool boldLabel = false)
        {
            List<string> topHeaders = new List<string>();
            topHeaders.Add("Reference No.");
            topHeaders.Add("Report No.");
            topHeaders.Add("Previous Scan");
            topHeaders.Add("Before PM");
            topHeaders.Add("After PM");
            var fnt = boldLabel ? bold : normal;
            cell = new PdfPCell(new Phrase(label, fnt));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;

            if (label == "Date of Inspection")
                cell.Colspan = 2;

            if (topHeaders.Contains(label))
                cell.HorizontalAlignment = Element.ALIGN_LEFT;

            table.AddCell(cell);
            if (label == "Date of Inspection")
                return;

            fnt = value == "After PM" ? bold : normal;
            cell = new PdfPCell(new Phrase(value, fnt));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            if (value == "After PM")
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
            table.AddCell(cell);
        }

        /// <summary>
        /// Builds the hotspot data table for the current report: a boxed title, a two-row header
        /// and one eight-cell row per hotspot.
        /// </summary>
        private PdfPTable GetHotspot()
        {
            var heading = new iTextSharp.text.Font(f_cb, 16, iTextSharp.text.Font.NORMAL);
            var subheading = new iTextSharp.text.Font(f_cb, 11, iTextSharp.text.Font.NORMAL);
            // Only the 9-point content font is used, for the data rows.
            var content = new iTextSharp.text.Font(f_cn, 9, iTextSharp.text.Font.NORMAL);

            PdfPTable datatable = new PdfPTable(8);
            datatable.TotalWidth = 580;
            float[] relativeWidths = { 70f, 90f, 70f, 70f, 70f, 70f, 70f, 70f };
            datatable.WidthPercentage = 100;
            datatable.SetWidths(relativeWidths);

            // The red title box sits in a borderless full-width cell with 5 points of space below
            // it.
            var typeRec = AddToBox(new Phrase("Data", h2_red), Element.ALIGN_LEFT);
            var typeREcCell = CreateCell(typeRec, colspan: 8);
            typeREcCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            typeREcCell.PaddingBottom = 5;
            datatable.AddCell(typeREcCell);

            // The first header row is 3 + 1 + 1 + 1 + 2 = 8 columns, where Amb, T, E and Category
            // span two rows. The second header row then has only the first three columns free,
            // which take Hotspot, Description and Temp.
            var reqno = CreateCell("Subjects Measured Temperature", bold, colspan: 3, hAlign: Element.ALIGN_CENTER);
            reqno.Padding = 10f;
            datatable.AddCell(reqno);
            reqno = CreateCell("Amb\nTemp.°C", bold, rowspan: 2, hAlign: Element.ALIGN_CENTER);
            reqno.Padding = 10f;
            datatable.AddCell(reqno);
            reqno = CreateCell("T\nTemp Diff", bold, rowspan: 2, hAlign: Element.ALIGN_CENTER);
            reqno.Padding = 10f;
            datatable.AddCell(reqno);
            reqno = CreateCell("E\n(Emissivity)", bold, rowspan: 2, hAlign: Element.ALIGN_CENTER);
            reqno.Padding = 10f;
            datatable.AddCell(reqno);
            reqno = CreateCell("Category of Anomaly", bold, rowspan: 2, colspan: 2, hAlign: Element.ALIGN_CENTER);
            reqno.Padding = 10f;
            datatable.AddCell(reqno);

            datatable.AddCell(CreateCell("Hotspot", bold, hAlign: Element.ALIGN_CENTER, vAlign: Element.ALIGN_MIDDLE));
            datatable.AddCell(CreateCell("Description", bold, hAlign: Element.ALIGN_CENTER, vAlign: Element.ALIGN_MIDDLE));
            datatable.AddCell(CreateCell("Temp.°C", bold, hAlign: Element.ALIGN_CENTER, vAlign: Element.ALIGN_MIDDLE));

            // Each hotspot row is six value cells plus stage and label, eight in all; the else
            // branch adds two empty cells so the row still fills all columns when the anomaly is
            // not found.
            foreach (var hotspot in _report.Hotspots)
            {
                var cell = new PdfPCell(new Phrase(hotspot.Hotspot, content));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
                cell = new PdfPCell(new Phrase(hotspot.Description, content));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
                // A null reading gives an empty cell; otherwise the value is followed by the
                // degree sign, so a Temp of 45.5 shows as 45.5°C. Emissivity below is shown
                // without a unit.
                cell = new PdfPCell(new Phrase(!string.IsNullOrEmpty(hotspot.Temp?.ToString()) ? hotspot.Temp + "°C" : string.Empty, content));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
                cell = new PdfPCell(new Phrase(!string.IsNullOrEmpty(hotspot.Amb?.ToString()) ? hotspot.Amb + "°C" : string.Empty, content));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
                cell = new PdfPCell(new Phrase(!string.IsNullOrEmpty(hotspot.TempDifference?.ToString()) ? hotspot.TempDifference + "°C" : string.Empty, content));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
                cell = new PdfPCell(new Phrase(hotspot.Emissivity?.ToString() ?? string.Empty, content));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);

                // A new context is opened for each hotspot and disposed at the end of that
                // iteration, so the table costs one database query per hotspot.
                using var context = new melvinordbContext(Program.ConnectionString);
                var anomaly = context.InfraredAnomalies.Where(x => x.Id == hotspot.AnomalyId).FirstOrDefault();
                if (anomaly != null)
                {
                    cell = new PdfPCell(new Phrase(anomaly?.Stage ?? string.Empty, content));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    datatable.AddCell(cell);

                    cell = new PdfPCell(new Phrase(anomaly?.Label ?? string.Empty, content));
                    // The background colour uses the same exact-label BGColor lookup as the
                    // summary, with white for unknown labels.
                    cell.BackgroundColor = BGColor.ContainsKey(anomaly?.Label) ? BGColor[anomaly?.Label] : BaseColor.WHITE;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    datatable.AddCell(cell);
                }
                else
                {
                    cell = new PdfPCell(new Phrase(string.Empty, content));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    datatable.AddCell(cell);

                    cell = new PdfPCell(new Phrase(string.Empty, content));
                    cell.BackgroundColor = BaseColor.WHITE;
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    datatable.AddCell(cell);
                }



            }


            return datatable;
        }

        /// <summary>
        /// Builds the subject table with ten columns whose relative widths add up to 580. The
        /// two-row header leaves only columns 5 and 7 to 9 free on its second row, so Catalog No.
        /// sits under Brand and ØA, ØB, ØC sit under Load Current.
        /// </summary>
        private PdfPTable GetSubject()
        {
            PdfPTable datatable = new PdfPTable(10);
            datatable.TotalWidth = 580;
            float[] relativeWidths = { 90, 50, 50, 50, 60, 60, 50, 50, 50, 70 };
            datatable.WidthPercentage = 100;
            datatable.SetWidths(relativeWidths);

            var subject = CreateCell("Subject Description", bold, rowspan: 2, vAlign: Element.ALIGN_MIDDLE);
            subject.Padding = 10f;
            subject.HorizontalAlignment = Element.ALIGN_CENTER;
            subject.VerticalAlignment = Element.ALIGN_MIDDLE;
            datatable.AddCell(subject);

            var cell = CreateCell("AT\nRating", bold, rowspan: 2, vAlign: Element.ALIGN_MIDDLE);
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            datatable.AddCell(cell);

            cell = CreateCell("Pole", bold, rowspan: 2, vAlign: Element.ALIGN_MIDDLE);
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            datatable.AddCell(cell);

            cell = CreateCell("Type of Breaker", bold, rowspan: 2, vAlign: Element.ALIGN_MIDDLE);
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            datatable.AddCell(cell);

            cell = CreateCell("Brand", bold, vAlign: Element.ALIGN_MIDDLE);
            cell.Padding = 5f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            datatable.AddCell(cell);

            cell = CreateCell("Size of Wire", bold, rowspan: 2, vAlign: Element.ALIGN_MIDDLE);
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            datatable.AddCell(cell);

            cell = CreateCell("Load Current", bold, colspan: 3, vAlign: Element.ALIGN_MIDDLE);
            cell.Padding = 5f;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            datatable.AddCell(cell);

            cell = CreateCell("Remarks", bold, rowspan: 2, vAlign: Element.ALIGN_MIDDLE);
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            datatable.AddCell(cell);

            cell = CreateCell("Catalog No.", bold, vAlign: Element.ALIGN_MIDDLE);
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            datatable.AddCell(cell);
            datatable.AddCell(CreateCell("ØA", bold, hAlign: Element.ALIGN_CENTER));
            datatable.AddCell(CreateCell("ØB", bold, hAlign: Element.ALIGN_CENTER));
            datatable.AddCell(CreateCell("ØC", bold, hAlign: Element.ALIGN_CENTER));

            // Each subject adds ten cells in header order; nullable numbers show as empty text
            // when missing.
            foreach (var subj in _report.Subjects)
            {
                cell = new PdfPCell(new Phrase(subj.Description, normal));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
                cell = new PdfPCell(new Phrase(subj.Rating?.ToString() ?? string.Empty, normal));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
                cell = new PdfPCell(new Phrase(subj.Pole?.ToString() ?? string.Empty, normal));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
                cell = new PdfPCell(new Phrase(subj.BreakerType, normal));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
                cell = new PdfPCell(new Phrase(subj.Brand, normal));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
                cell = new PdfPCell(new Phrase(subj.WireSize, normal));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
                cell = new PdfPCell(new Phrase(subj.LoadA?.ToString() ?? string.Empty, normal));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
                cell = new PdfPCell(new Phrase(subj.LoadB?.ToString() ?? string.Empty, normal));
                // The phase-B load cell has only a bottom border.
                cell.Border = iTextSharp.text.Rectangle.BOTTOM_BORDER;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
                cell = new PdfPCell(new Phrase(subj.LoadC?.ToString() ?? string.Empty, normal));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
                cell = new PdfPCell(new Phrase(subj.Remarks, normal));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                datatable.AddCell(cell);
            }
            return datatable;
        }

        /// <summary>
        /// Returns a one-column table: the boxed red Evaluation title in a borderless cell, then
        /// the report's evaluation text underlined in a bordered cell.
        /// </summary>
        private PdfPTable GetEvaluation()
        {
            PdfPTable datatable = new PdfPTable(1);
            datatable.TotalWidth = 580;
            float[] relativeWidths = { 580 };
            datatable.WidthPercentage = 100;
            datatable.SetWidths(relativeWidths);

            var typeRec = AddToBox(new Phrase("Evaluation", h2_red), Element.ALIGN_LEFT);
            var typeREcCell = new PdfPCell(typeRec) { Border = iTextSharp.text.Rectangle.NO_BORDER, PaddingBottom = 5 };
            datatable.AddCell(typeREcCell);

            typeREcCell = new PdfPCell();
            var text = new Chunk(_report.Evaluation, normal);
            // SetUnderline takes a 0.5-point line thickness and a position 1.5 points below the
            // baseline.
            text.SetUnderline(0.5f, -1.5f);
            typeREcCell = new PdfPCell(new Paragraph(text));
            typeREcCell.PaddingBottom = 10;
            datatable.AddCell(typeREcCell);
            return datatable;
        }

        private static string[] SplitTextToFitWidth(string text, iTextSharp.text.Font font, float maxWidth)
        {
            List<string> lines = new List<string>();
            if (string.IsNullOrEmpty(text))
            {
                return lines.ToArray();
            }

            string[] words = text.Split(' ');
            StringBuilder currentLine = new StringBuilder();

            foreach (var word in words)
            {
                if (GetStringWidth(currentLine.ToString() + (currentLine.Length > 0 ? " " : "") + word, font) > maxWidth)
                {
                    lines.Add(currentLine.ToString());
                    currentLine.Clear();
                }

                if (currentLine.Length > 0)
                {
                    currentLine.Append(" ");
                }

                currentLine.Append(word);
            }

            if (currentLine.Length > 0)
            {
                lines.Add(currentLine.ToString());
            }

            return lines.ToArray();
        }

        private static float GetStringWidth(string text, iTextSharp.text.Font font)
        {
            return font.GetCalculatedBaseFont(false).GetWidthPoint(text, font.Size);
        }

        /// <summary>
        /// Same layout as GetEvaluation, with the Recommendation title and the report's
        /// recommendation text.
        /// </summary>
        private PdfPTable GetRecommendation()
        {
            PdfPTable datatable = new PdfPTable(1);
            datatable.TotalWidth = 580;
            float[] relativeWidths = { 580 };
            datatable.WidthPercentage = 100;
            datatable.SetWidths(relativeWidths);
            var typeRec = AddToBox(new Phrase("Recommendation", h2_red), Element.ALIGN_LEFT);
            var typeREcCell = new PdfPCell(typeRec) { Border = iTextSharp.text.Rectangle.NO_BORDER, PaddingBottom = 5 };

            datatable.AddCell(typeREcCell);

            typeREcCell = new PdfPCell();
            var text = new Chunk(_report.Recommendation, normal);
            text.SetUnderline(0.5f, -1.5f);
            typeREcCell = new PdfPCell(new Paragraph(text));
            typeREcCell.PaddingBottom = 10;
            datatable.AddCell(typeREcCell);
            return datatable;
        }

        /// <summary>
        /// Three columns with relative widths 380:100:100. The first row holds the three boxed
        /// titles, and the second the action text, the correction date and the person who made the
        /// correction.
        /// </summary>
        private PdfPTable GetCorrectiveAction()
        {
            PdfPTable datatable = new PdfPTable(3);
            datatable.TotalWidth = 580;
            float[] relativeWidths = { 380, 100, 100 };
            datatable.WidthPercentage = 100;
            datatable.SetWidths(relativeWidths);
            var typeRec = AddToBox(new Phrase("Corrective Action Taken", h2_red), Element.ALIGN_LEFT);
            var typeREcCell = new PdfPCell(typeRec) { Border = iTextSharp.text.Rectangle.NO_BORDER, PaddingBottom = 5 };

            datatable.AddCell(typeREcCell);

            var typeRec2 = AddToBox(new Phrase("Date", h2_red), Element.ALIGN_CENTER);
            var typeREcCell2 = new PdfPCell(typeRec2) { Border = iTextSharp.text.Rectangle.NO_BORDER, PaddingBottom = 5 };

            datatable.AddCell(typeREcCell2);

            typeRec2 = AddToBox(new Phrase("Done by", h2_red), Element.ALIGN_CENTER);
            typeREcCell2 = new PdfPCell(typeRec2) { Border = iTextSharp.text.Rectangle.NO_BORDER, PaddingBottom = 5 };
            datatable.AddCell(typeREcCell2);

            typeREcCell = new PdfPCell();
            var text = new Chunk(_report.ActionTaken, normal);
            text.SetUnderline(0.5f, -1.5f);
            typeREcCell = new PdfPCell(new Paragraph(text));
            typeREcCell.Padding = 10;
            typeREcCell.HorizontalAlignment = Element.ALIGN_LEFT;
            typeREcCell.VerticalAlignment = Element.ALIGN_MIDDLE;
            datatable.AddCell(typeREcCell);

            // The date uses ToString with no format string, so it follows the current culture
            // rather than the month-name format used in the header.
            typeREcCell2 = new PdfPCell(new Phrase(_report.CorrectionDate.ToString(), normal));
            typeREcCell2.Padding = 10;
            typeREcCell2.HorizontalAlignment = Element.ALIGN_CENTER;
            typeREcCell2.VerticalAlignment = Element.ALIGN_MIDDLE;
            datatable.AddCell(typeREcCell2);

            // A missing CorrectionBy shows as empty text.
            typeREcCell2 = new PdfPCell(new Phrase(_report.CorrectionBy ?? string.Empty, normal));
            typeREcCell2.Padding = 10;
            typeREcCell2.HorizontalAlignment = Element.ALIGN_CENTER;
            typeREcCell2.VerticalAlignment = Element.ALIGN_MIDDLE;
            datatable.AddCell(typeREcCell2);
            return datatable;
        }

        // Enclose phrase inside box
        private PdfPTable AddToBox(iTextSharp.text.Phrase phrase, int align = Element.ALIGN_LEFT)
        {
            iTextSharp.text.Font phraseFont = phrase.Font ?? FontFactory.GetFont("Helvetica", 12f);
            // Sizes the box from the phrase's own font: the measured text width plus 10 points, so
            // text measuring 80 points gives a 90-point box.
            float phraseWidth = phraseFont.GetCalculatedBaseFont(false).GetWidthPoint(phrase.Content, phraseFont.Size) + 10;
            var table = new PdfPTable(1);
            table.TotalWidth = phraseWidth;
            // LockedWidth keeps the box at that width instead of stretching it to the parent cell,
            // and NoWrap below keeps the title on one line.
            table.LockedWidth = true;
            // The alignment positions the narrow box inside the cell that holds it: left for
            // section titles, centred for the Date and Done by titles.
            table.HorizontalAlignment = align;
            PdfPCell cell = new PdfPCell(phrase);
            cell.Border = iTextSharp.text.Rectangle.TOP_BORDER | iTextSharp.text.Rectangle.BOTTOM_BORDER | iTextSharp.text.Rectangle.LEFT_BORDER | iTextSharp.text.Rectangle.RIGHT_BORDER;
            cell.BorderWidth = 0.5f;
            cell.Padding = 2f;
            cell.NoWrap = true;
            cell.HorizontalAlignment = align;
            table.AddCell(cell);
            return table;
        }

        /// <summary>
        /// Draws the signatory block for the current report directly onto the page, above the
        /// footer, and also returns the table. Position ids for inspector, reviewer and approver
        /// come from the Positions table by exact name, with fixed fallbacks when a name is absent.
        /// </summary>
        private PdfPTable GetSignatories()
        {
            UserRoleDto inspectedBy = null;
            UserRoleDto evaluatedBy = null;
            int assistRoleId = (int)UserRoles.Inspector;
            int reviewerRoleId = 15;
            int approverRoleId = (int)UserRoles.Approver;
            // A short-lived context serves only the position lookups and is disposed before the
            // user queries.
            using (var context = new melvinordbContext())
            {
                var assist = context.Positions.Where(x => x.Name.Equals("Assistant Thermographer")).FirstOrDefault();
                if(assist != null)
                    assistRoleId = assist.PositionId;

                var reviewer = context.Positions.Where(x => x.Name.Equals("Reviewer / Technical Staff")).FirstOrDefault();
                if (reviewer != null)
                    reviewerRoleId = reviewer.PositionId;

                var approver = context.Positions.Where(x => x.Name.Equals("Certified Thermographer - 1")).FirstOrDefault();
                if (approver != null)
                    approverRoleId = approver.PositionId;
            }
            // The inspector and evaluator come from the report, each matched under its position
            // id. _report may be null during the summary when no report matched; then both stay
            // null and show as empty.
            if (_report?.InspectedBy.HasValue == true)
                inspectedBy = User.GetUserWithRole(_report.InspectedBy.Value, assistRoleId);
            if (_report?.EvaluationBy.HasValue == true)
                evaluatedBy = User.GetUserWithRole(_report.EvaluationBy.Value, reviewerRoleId);

            // The approver is chosen by position alone, not from the report.
            var approvedBy = User.GetUserByRole(approverRoleId);

            PdfPTable datatable = new PdfPTable(1);
            datatable.TotalWidth = 580f;

            datatable.WidthPercentage = 100;
            PdfPCell signatoryCell = new PdfPCell();

            // Four columns of 580 / 4 = 145 each. The twelve cells below form three rows: titles;
            // the inspector, reviewer and approver names with the witness name; then their first
            // role names with an empty last cell.
            PdfPTable innertable = new PdfPTable(4);
            innertable.TotalWidth = 580;
            float[] names = { 580 / 4, 580 / 4, 580 / 4, 580 / 4 };
            innertable.WidthPercentage = 100;
            innertable.SetWidths(names);

            var typeREcCell = new PdfPCell(new Phrase("Inspected/Evaluated by:", bold));
            typeREcCell.PaddingTop = 10;
            typeREcCell.HorizontalAlignment = Element.ALIGN_CENTER;
            typeREcCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            innertable.AddCell(typeREcCell);

            typeREcCell = new PdfPCell(new Phrase("Reviewed by: ", bold));
            typeREcCell.PaddingTop = 10;
            typeREcCell.HorizontalAlignment = Element.ALIGN_CENTER;
            typeREcCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            innertable.AddCell(typeREcCell);

            typeREcCell = new PdfPCell(new Phrase("Approved by: ", bold));
            typeREcCell.Padding = 10;
            typeREcCell.HorizontalAlignment = Element.ALIGN_CENTER;
            typeREcCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            innertable.AddCell(typeREcCell);

            typeREcCell = new PdfPCell(new Phrase("Customer Representative:", bold));
            typeREcCell.Padding = 10;
            typeREcCell.HorizontalAlignment = Element.ALIGN_CENTER;
            typeREcCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            innertable.AddCell(typeREcCell);

            typeREcCell = new PdfPCell(new Phrase(inspectedBy?.User.Fullname.ToUpper() ?? "", bold));
            typeREcCell.HorizontalAlignment = Element.ALIGN_CENTER;
            typeREcCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            innertable.AddCell(typeREcCell);

            typeREcCell = new PdfPCell(new Phrase(evaluatedBy?.User.Fullname.ToUpper() ?? "", bold));
            typeREcCell.HorizontalAlignment = Element.ALIGN_CENTER;
            typeREcCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            innertable.AddCell(typeREcCell);

            typeREcCell = new PdfPCell(new Phrase(approvedBy?.User.Fullname.ToUpper(), bold));
            typeREcCell.HorizontalAlignment = Element.ALIGN_CENTER;
            typeREcCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            innertable.AddCell(typeREcCell);

            // The customer representative column shows the report's WitnessedBy value upper-cased,
            // in normal weight.
            string witness = _report?.WitnessedBy?.ToUpper() ?? string.Empty;

            typeREcCell = new PdfPCell(new Phrase(witness, normal));
            typeREcCell.HorizontalAlignment = Element.ALIGN_CENTER;
            typeREcCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            innertable.AddCell(typeREcCell);

            // Only the first role of each user is shown; a user with no roles gives an empty cell.
            typeREcCell = new PdfPCell(new Phrase(inspectedBy?.Roles?.Count > 0 ? inspectedBy?.Roles?.First()?.Name : string.Empty, normal));
            typeREcCell.HorizontalAlignment = Element.ALIGN_CENTER;
            typeREcCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            innertable.AddCell(typeREcCell);

            typeREcCell = new PdfPCell(new Phrase(evaluatedBy?.Roles?.Count > 0 ? evaluatedBy?.Roles?.First()?.Name : string.Empty, normal));
            typeREcCell.HorizontalAlignment = Element.ALIGN_CENTER;
            typeREcCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            innertable.AddCell(typeREcCell);

            typeREcCell = new PdfPCell(new Phrase(approvedBy?.Roles?.Count > 0 ? approvedBy?.Roles?.First()?.Name : string.Empty, normal));
            typeREcCell.HorizontalAlignment = Element.ALIGN_CENTER;
            typeREcCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            innertable.AddCell(typeREcCell);

            //add on last row
            typeREcCell = new PdfPCell(new Phrase("", normal));
            typeREcCell.HorizontalAlignment = Element.ALIGN_CENTER;
            typeREcCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            innertable.AddCell(typeREcCell);

            //add approval table with signatures
            signatoryCell.AddElement(innertable);
            datatable.AddCell(signatoryCell);

            // The table's top edge goes at document.Bottom + 60 + 10, that is 50 + 70 = 120 points
            // from the page bottom, which leaves room for the footer that the callers draw at
            // document.Bottom.
            var footerHeight = 60; //Footer image height
            var bottomMargin = 10; //margin from bottom
            var footerPosition = document.Bottom + footerHeight + bottomMargin;

            // WriteSelectedRows needs TotalWidth, set to 580 above. Drawing through direct content
            // means the block takes no space in the page flow and does not push later content
            // down.
            datatable.WriteSelectedRows(0, -1, 15, footerPosition, writer.DirectContent);
            return datatable;
        }

        /// <summary>
        /// Builds the two-image block: a 260:20:260 table whose first row is the thermograph, a
        /// borderless gap and the reference image, and whose second row holds the matching
        /// captions.
        /// </summary>
        private PdfPTable PdfBody()
        {
            var heading = new iTextSharp.text.Font(f_cb, 10, iTextSharp.text.Font.NORMAL);
            var content = new iTextSharp.text.Font(f_cn, 9, iTextSharp.text.Font.NORMAL);

            PdfPTable datatable = new PdfPTable(3);
            datatable.TotalWidth = 540;
            float[] relativeWidths = { 260, 20, 260 };
            datatable.WidthPercentage = 100;
            datatable.SetWidths(relativeWidths);

            var img_cell = new PdfPCell();
            // A null or empty byte array leaves the bordered cell empty; otherwise the image is
            // scaled to fit 260 by 220 points with its aspect ratio kept.
            if (_report.ImageA != null && _report.ImageA.Length > 0)
            {
                var image = iTextSharp.text.Image.GetInstance(_report.ImageA);
                image.Alignment = Element.ALIGN_CENTER;
                image.ScaleToFit(260f, 220f);
                img_cell.AddElement(image);
            }

            datatable.AddCell(img_cell);

            //Empty cell
            img_cell = new PdfPCell();
            img_cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            datatable.AddCell(img_cell);

            img_cell = new PdfPCell();
            if (_report.ImageB != null && _report.ImageB.Length > 0)
            {
                var image = iTextSharp.text.Image.GetInstance(_report.ImageB);
                image.Alignment = Element.ALIGN_CENTER;
                image.ScaleToFit(260f, 220f);
                img_cell.AddElement(image);
            }

            datatable.AddCell(img_cell);

            // ImageA is captioned Thermograph and ImageB Reference.
            img_cell = new PdfPCell(new Phrase("Thermograph", content));
            img_cell.HorizontalAlignment = Element.ALIGN_CENTER;
            datatable.AddCell(img_cell);

            //Empty cell
            img_cell = new PdfPCell();
            img_cell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            datatable.AddCell(img_cell);

            img_cell = new PdfPCell(new Phrase("Reference", content));
            img_cell.HorizontalAlignment = Element.ALIGN_CENTER;
            datatable.AddCell(img_cell);
            return datatable;

        }

        public System.Drawing.Image byteArrayToImage(byte[] byteArrayIn)
        {
            return System.Drawing.Image.FromStream(new MemoryStream(byteArrayIn));
        }

        /// <summary>
        /// Greedy word wrap by character count; null or empty input gives no lines. An empty string
        /// appended to the words makes the last real word pass through the loop that cuts over-long
        /// lines. For "aaa bbb cc" and a limit of 7 the result is "aaa bbb" and "cc ".
        /// </summary>
        private static IEnumerable<string> SplitToLines(string stringToSplit, int maximumLineLength)
        {
            if (string.IsNullOrEmpty(stringToSplit))
            {
                return new List<string> { };
            }

            IEnumerable<string> contents = stringToSplit.Split(' ').Concat(new[] { "" });

            return
                contents.Skip(1)
                        .Aggregate(
                             seed: contents.Take(1).ToList(),
                             func: (a, w) =>
                             {
                                 var last = a.Last();

                                 // A line longer than the limit, which only happens when a single
                                 // word is, is cut into pieces of the limit's length; a
                                 // 10-character word with a limit of 4 becomes pieces of 4, 4 and
                                 // 2 characters.
                                 while (last.Length > maximumLineLength)
                                 {
                                     a[a.Count() - 1] = last.Substring(0, maximumLineLength);
                                     last = last.Substring(maximumLineLength);
                                     a.Add(last);
                                 }

                                 var test = last + " " + w;

                                 // A word that would push the line past the limit starts a new
                                 // line; otherwise it is joined to the last line with a space.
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
        /// Text cell helper; the span defaults to one row and one column, with left and middle
        /// alignment.
        /// </summary>
        public PdfPCell CreateCell(string text, iTextSharp.text.Font font, int rowspan = 1, int colspan = 1, int hAlign = Element.ALIGN_LEFT, int vAlign = Element.ALIGN_MIDDLE)
        {
            return new PdfPCell(new Phrase(text, font))
            {
                Colspan = colspan,
                Rowspan = rowspan,
                VerticalAlignment = vAlign,
                HorizontalAlignment = hAlign
            };
        }

        /// <summary>
        /// Same as the text overload but wraps a nested table, as used for the AddToBox title
        /// boxes.
        /// </summary>
        public PdfPCell CreateCell(PdfPTable table, int rowspan = 1, int colspan = 1, int hAlign = Element.ALIGN_LEFT, int vAlign = Element.ALIGN_MIDDLE)
        {
            return new PdfPCell(table)
            {
                Colspan = colspan,
                Rowspan = rowspan,
                VerticalAlignment = vAlign,
                HorizontalAlignment = hAlign
            };
        }


        #endregion Events
    }
}
