// Stand-in for Syncfusion.XlsIO (Excel workbooks), whose packages need a paid key: the members that DOCGEN calls,
// on DocumentFormat.OpenXml (.xlsx only).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Syncfusion.XlsIO
{
    public interface IApplication
    {
        IWorkbooks Workbooks { get; }
    }

    public interface IWorkbooks
    {
        IWorkbook Open(Stream stream);
    }

    /// <summary>
    /// This interface has no members in this stub, whereas Syncfusion's IWorkbook offers
    /// worksheets, saving and closing.
    /// </summary>
    public interface IWorkbook
    {
    }

    public class ExcelEngine : IDisposable
    {
        public IApplication Excel { get; } = new Anwendung();

        /// <summary>
        /// Does nothing in this stub, so workbooks opened through this engine stay open;
        /// Syncfusion's ExcelEngine releases them on Dispose.
        /// </summary>
        public void Dispose()
        {
        }

        private class Anwendung : IApplication, IWorkbooks
        {
            public IWorkbooks Workbooks { get { return this; } }

            public IWorkbook Open(Stream stream) { return new Arbeitsmappe(stream); }
        }
    }

    /// <summary>A .xlsx workbook; anything else fails to open.</summary>
    internal class Arbeitsmappe : IWorkbook
    {
        private readonly SpreadsheetDocument m_sdMappe;

        public Arbeitsmappe(Stream stream)
        {
            var kopie = new MemoryStream();
            stream.CopyTo(kopie);
            kopie.Position = 0;
            m_sdMappe = SpreadsheetDocument.Open(kopie, false);
            if (m_sdMappe.WorkbookPart?.Workbook == null)
                throw new ArgumentException("The stream holds no Excel workbook.");
        }

        /// <summary>Each row of each sheet as a line, its cells' values side by side.</summary>
        internal IEnumerable<string> Zeilen()
        {
            WorkbookPart mappe = m_sdMappe.WorkbookPart;
            List<string> texte = mappe.SharedStringTablePart?.SharedStringTable.Elements<SharedStringItem>().Select(s => s.InnerText).ToList();
            foreach (Sheet blatt in mappe.Workbook.Sheets.Elements<Sheet>())
            {
                var teil = (WorksheetPart)mappe.GetPartById(blatt.Id);
                foreach (Row zeile in teil.Worksheet.Descendants<Row>())
                    yield return string.Join("  ", zeile.Elements<Cell>().Select(c => Wert(c, texte)));
            }
        }

        private static string Wert(Cell zelle, List<string> texte)
        {
            if (zelle.DataType?.Value == CellValues.SharedString)
                return texte[int.Parse(zelle.CellValue.Text)];
            if (zelle.DataType?.Value == CellValues.InlineString)
                return zelle.InlineString.InnerText;
            return zelle.CellValue?.Text ?? "";
        }
    }
}
