/*
 * Identifies document bytes by trying to open them with the Syncfusion Word, Excel and PDF loaders
 * in that order. The first loader that succeeds decides the type, so a file two loaders accept
 * counts as the earlier one. GetDoc loads a stored base64 document through EDOKA_DB and fills an
 * empty type with Get_FileType's one-letter code. GetDocAsPDF branches on the first letter of that
 * type: Word and Excel content is converted to a base64 PDF, and PDF content is returned as is.
 */
using System;
using System.IO;
using System.Linq;

using Syncfusion.XlsIO;
using Syncfusion.Pdf;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocIO;
using Syncfusion.DocToPDFConverter;
using Syncfusion.ExcelToPdfConverter;
using Model;
using DOCGEN;
using EDOKA_Database;
using Syncfusion.Pdf.Parsing;
using Helper;
using NLog;
using Syncfusion.Licensing;

namespace DOCGEN
{
    public class clsGetDoc
    {
        string connectionstring = "";
        /// <summary>
        /// Registers the license on each construction, before any Syncfusion loader or converter is
        /// used.
        /// </summary>
        public clsGetDoc(string Connectionstring)
        {
            connectionstring = Connectionstring;
            Lic();
        }
        public void Lic()
        {
            SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");
        }

        /// <summary>
        /// Reads a file from disk and reports "Word", "Excel", "PDF" or an empty string.
        /// </summary>
        public string test_filetype(string filename)
        {
            string b64 = ConvertFileToBase64(filename);

            byte[] octetByteArray = Convert.FromBase64String(b64);

            // Two separate streams over the same bytes mean the Excel check starts from a stream
            // the Word attempt has not touched.
            MemoryStream stream = new MemoryStream(octetByteArray);
            MemoryStream xls = new MemoryStream(octetByteArray);

            try
            {
                if (Is_WordDocument(stream))
                {
                    return "Word";
                }
                else if (Is_ExcelDocument(xls))
                {
                    return "Excel";
                }
                else if (Is_PDFDocument(b64))
                {
                    return "PDF";
                }
            }
            catch
            {
                // An exception outside the probe methods also yields an empty string. The finally
                // block disposes both streams on every path.
                return "";
            }
            finally
            {
                stream.Dispose();
                xls.Dispose();
            }
            // Reached when no loader accepts the bytes.
            return "";
        }

        /// <summary>
        /// Same detection as test_filetype, but takes base64 directly and returns the codes "W",
        /// "X" or "P" that GetDocAsPDF switches on.
        /// </summary>
        public string Get_FileType(string b64)
        {
            byte[] octetByteArray = Convert.FromBase64String(b64);

            MemoryStream stream = new MemoryStream(octetByteArray);
            MemoryStream xls = new MemoryStream(octetByteArray);

            try
            {
                if (Is_WordDocument(stream))
                {
                    return "W";
                }
                else if (Is_ExcelDocument(xls))
                {
                    return "X";
                }
                else if (Is_PDFDocument(b64))
                {
                    return "P";
                }
            }
            catch
            {
                return "";
            }
            finally
            {
                stream.Dispose();
                xls.Dispose();
            }
            return "";
        }
        /// <summary>
        /// Returns the document as base64 PDF, or an empty string for unsupported types and for any
        /// conversion error.
        /// </summary>
        public string GetDocAsPDF(string Docid)
        {
            Model.clsdok doc = GetDoc(Docid);
            try
            {
                // Only the first letter counts: "DOCX" gives "D" and "XLSX" gives "X". An empty
                // doktype makes Substring throw, which the catch turns into an empty result.
                switch (doc.doktype.ToUpper().Substring(0,1))
                {
                    case "W":
                    // "D" covers type names such as DOC or DOCX that start with D rather than W.
                    case "D":
                        return Convert_Word_To_PDF(doc.dokument.ToString());
                    case "X":
                        return Convert_Excel_To_PDF(doc.dokument.ToString());
                    case "P":
                        return doc.dokument.ToString();
                    default:
                        return "";


                }

            }
            catch
            {

            }
            // Reached after an exception in the switch or in a conversion.
            return "";
        }
        public Model.clsdok GetDoc(string Docid)
        {
            EDOKA_DB db = new EDOKA_Database.EDOKA_DB(connectionstring);
            clsdok doc = db.GetDocumentAsBase64(Docid);
            // Only an empty string triggers detection, and detection may itself return an empty
            // string.
            if (doc.doktype == "")
            {
                doc.doktype=Get_FileType(doc.dokument);
            }
            return doc;
        }
     

        /// <summary>
        /// Reads the whole file into memory. The length goes through Convert.ToInt32, so files over
        /// Int32.MaxValue bytes throw OverflowException.
        /// </summary>
        public string ConvertFileToBase64(string fileName)
        {
            string Value = "";

            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                BinaryReader br = new BinaryReader(fs);
                byte[] bytes = br.ReadBytes(Convert.ToInt32(fs.Length));
                Value = Convert.ToBase64String(bytes);
                fs.Close();
            }
            return Value;
        }


        /// <summary>
        /// Any exception during Open counts as "not Word". The document is disposed on both
        /// outcomes.
        /// </summary>
        bool Is_WordDocument(MemoryStream stream)
        {
            WordDocument document = new WordDocument();
            try
            {
                //Opening a word document  
                document.Open(stream, FormatType.Automatic);


                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                document.Dispose();
                document = null;
            }

        }

        /// <summary>
        /// Same pattern for Excel: a failed workbook open returns false, and the engine is disposed
        /// in finally.
        /// </summary>
        bool Is_ExcelDocument(MemoryStream stream)
        {
            ExcelEngine excelEngine = new ExcelEngine();
            
            IApplication application = excelEngine.Excel;
            try
            {
                //Opening Excel document  
                application.Workbooks.Open(stream);


                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                excelEngine.Dispose();
                
               application = null;
                excelEngine = null;
            }

        }

        /// <summary>
        /// Decodes the base64 again, because the PDF loader takes a byte array rather than the
        /// shared stream.
        /// </summary>
        bool Is_PDFDocument(string b64)
        {
            
            PdfLoadedDocument pdfdok;
            try
            {
                
                pdfdok = new PdfLoadedDocument(EncodeExtensions.DecodeBase642ByteArray(b64));
                // Closes right after a successful load, since only whether loading succeeds
                // matters.
                pdfdok.Close(true);

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                pdfdok = null;
               
            }

        }


        /// <summary>
        /// Converts a base64 encoded Word document to a base64 encoded PDF
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        string Convert_Word_To_PDF(string document)
        {

            // load the whole contents of this file into a memory stream
            byte[] octetByteArray = Convert.FromBase64String(document);

            using MemoryStream stream = new MemoryStream(octetByteArray);
            using WordDocument wordDocument = new WordDocument(stream, FormatType.Automatic);



            //Initialize the DocToPDFConverter.
            using (DocToPDFConverter convertor = new DocToPDFConverter())
            {
                //Convert the Word Document to PDF.
                using (PdfDocument pdfDocument = convertor.ConvertToPDF(wordDocument))
                {
                    // The PDF is saved to memory and returned base64-encoded, matching the input
                    // encoding.
                    MemoryStream pdfStream = new MemoryStream();
                    pdfDocument.Save(pdfStream);
                    byte[] pdfbytes = pdfStream.ToArray();
                    return Convert.ToBase64String(pdfbytes);
                }
            }
        }

        /// <summary>
        /// Opens the base64 workbook inside an ExcelEngine that is disposed after the PDF bytes are
        /// encoded.
        /// </summary>
        string Convert_Excel_To_PDF(string document)
        {
            byte[] octetByteArray = Convert.FromBase64String(document);

            MemoryStream stream = new MemoryStream(octetByteArray);
            using (ExcelEngine excelEngine = new ExcelEngine())
            {
                IWorkbook workbook = excelEngine.Excel.Workbooks.Open(stream);

                //Convert the Excel Document to PDF.
                ExcelToPdfConverter convertor = new ExcelToPdfConverter(workbook);
                // Converts the opened workbook to PDF, which is then encoded the same way as the
                // Word result.
                using (PdfDocument pdfDocument = convertor.Convert())
                {
                    MemoryStream pdfStream = new MemoryStream();
                    pdfDocument.Save(pdfStream);
                    byte[] pdfbytes = pdfStream.ToArray();
                    return Convert.ToBase64String(pdfbytes);
                }
            }
        }





    }
}
