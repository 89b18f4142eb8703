// Stand-in for Syncfusion.Pdf, Syncfusion.Pdf.Parsing, Syncfusion.DocToPDFConverter and Syncfusion.ExcelToPdfConverter,
// whose packages need a paid key. The converters are renderers: this plain stand-in writes the document's text,
// a paragraph or a row of cells to a line, into a PDF through PdfPig.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Syncfusion.DocIO.DLS;
using Syncfusion.Licensing;
using Syncfusion.Pdf;
using Syncfusion.XlsIO;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace Syncfusion.Pdf
{
    public class PdfDocument : IDisposable
    {
        private readonly List<string> m_lstZeilen = new List<string> { SyncfusionLicenseProvider.Hinweis };

        internal PdfDocument(IEnumerable<string> zeilen)
        {
            m_lstZeilen.AddRange(zeilen);
        }

        /// <summary>Writes the lines in Helvetica, one under the other, on as many A4 pages as they need.</summary>
        public void Save(Stream stream)
        {
            var builder = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont schrift = builder.AddStandard14Font(Standard14Font.Helvetica);
            PdfPageBuilder seite = null;
            double y = 0;
            foreach (string zeile in m_lstZeilen)
            {
                if (seite == null || y < 40)
                {
                    seite = builder.AddPage(PageSize.A4);
                    y = seite.PageSize.Height - 50;
                }
                string text = Lesbar(zeile);
                if (text.Trim() != "")
                    seite.AddText(text, 10, new PdfPoint(40, y), schrift);
                y -= 14;
            }
            byte[] pdf = builder.Build();
            stream.Write(pdf, 0, pdf.Length);
        }

        /// <summary>The text in the characters that Helvetica has: umlauts spelt out, other accents left off.</summary>
        private static string Lesbar(string zeile)
        {
            string text = zeile.Replace("ä", "ae").Replace("ö", "oe").Replace("ü", "ue").Replace("Ä", "Ae").Replace("Ö", "Oe").Replace("Ü", "Ue").Replace("ß", "ss");
            return new string(text.Normalize(NormalizationForm.FormD).Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                .Select(c => c >= ' ' && c <= '~' ? c : ' ').ToArray());
        }

        public void Dispose()
        {
        }
    }
}

namespace Syncfusion.Pdf.Parsing
{
    public class PdfLoadedDocument
    {
        /// <summary>Opens a PDF; anything else fails.</summary>
        public PdfLoadedDocument(byte[] file)
        {
            using (UglyToad.PdfPig.PdfDocument.Open(file))
            {
            }
        }

        /// <summary>Nothing stays open: the constructor has already let the PDF go.</summary>
        public void Close(bool completely)
        {
        }
    }
}

namespace Syncfusion.DocToPDFConverter
{
    public class DocToPDFConverter : IDisposable
    {
        /// <summary>
        /// Only each paragraph's text goes in, as plain lines without layout, fonts or images,
        /// unlike Syncfusion, which renders the pages.
        /// </summary>
        public PdfDocument ConvertToPDF(WordDocument wordDocument)
        {
            return new PdfDocument(wordDocument.Zeilen());
        }

        public void Dispose()
        {
        }
    }
}

namespace Syncfusion.ExcelToPdfConverter
{
    public class ExcelToPdfConverter
    {
        private readonly IWorkbook m_workbook;

        public ExcelToPdfConverter(IWorkbook workbook)
        {
            m_workbook = workbook;
        }

        public PdfDocument Convert()
        {
            return new PdfDocument(((Arbeitsmappe)m_workbook).Zeilen());
        }
    }
}
