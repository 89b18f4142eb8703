/*
 * Builds a finished document from a stored template for a given document ID. It loads the template
 * row, looks up its application type by the row's "nr" value, and branches on that type. For Word
 * templates, generate_docdata gathers bookmark and form-field values from sp_dokumentwerte, and
 * SynFWord fills the base64 template with them. PDF-like types return the template content
 * unchanged. Excel types and unknown types return an empty string, and unknown types are also
 * logged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;



using Model;
using Syncfusion.Licensing;
using Syncfusion.Pdf.Parsing;

namespace DOCGEN.Generator
{
  public class DocGenerator_from_EDOKA
    {
        public string connectionstring;
        public string DokumentID;
        public string tempdir;
       
        public DocGenerator_from_EDOKA(string connectionstring)
        {
            this.connectionstring = connectionstring;
        }
        public DocGenerator_from_EDOKA(string connectionstring, string tempdir)
        {
            this.connectionstring = connectionstring;
            this.tempdir = tempdir;
        }

        public string Generate_Doc_EDOKA(string dokumentid)
        {
            EDOKA_Database.EDOKA_DB db = new EDOKA_Database.EDOKA_DB(connectionstring);
            // Assumes at least one row: an empty result makes Rows[0] throw.
            DataTable template = db.Get_Vorlage_By_DokumentID(dokumentid);
            // Empties the tables held in db.dsdaten once the template has been read.
            db.dsdaten.Tables.Clear();
            // The "nr" column is parsed as an integer, so a non-numeric value throws
            // FormatException.
            string Type = db.Get_ApplicationType_from_Vorlage(Convert.ToInt32(template.Rows[0]["nr"].ToString()));

            // Uppercased, so "docx" and "DOCX" take the same branch.
            switch (Type.ToUpper())
            {
                case "DOCX": //Word Documents
                case "DOCM":
                case "DOC":
                case "DOT":
                case "WORD":
                    Klassen.SynFWord sw = new Klassen.SynFWord();
                    clsDocData docdata = new clsDocData();
                    docdata.PartnerNr = "1234";
                    // Overwrites DocValues and As_Faksimile on docdata, while PartnerNr set above
                    // is kept.
                    generate_docdata(dokumentid, ref docdata);
                   

                    // Column 0 of the template row holds the base64 template that SynFWord
                    // decodes, fills and returns re-encoded.
                    string neu = sw.Generate_Word(template.Rows[0][0].ToString(), docdata);
                    return neu;
                   

                case "XLSM": //Excel Documents
                case "XLSX":
                case "XLST":
                case "XLS":
                case "XLT":

                    return "";
                    

                case "PDF": // PDF_Documents
                case "ACROBAT":
                case "FORMULAR":
                case "DOKUMENT":
                    // The same column 0 content goes back unchanged for PDF-like types.
                    string pdf = template.Rows[0][0].ToString();
                    return pdf;
                  
                default:
                    Logger.Info("DocGenerator_from_EDOKA: FileType unknown" + Type);
                    return "" ;

            }

            

           
        }
        /// <summary>
        /// Collects the values to merge into a Word template. Each result row of sp_dokumentwerte
        /// becomes a clsDocValue, and one fixed entry for form field Text1 is added at the end.
        /// </summary>
        public void generate_docdata(string dokumentid,ref clsDocData docdata)
        {
            List<clsDocValue> Values = new List<clsDocValue>();
            EDOKA_Database.EDOKA_DB db = new EDOKA_Database.EDOKA_DB(connectionstring);
            // Single quotes are doubled so the ID stays one SQL string literal; a null ID is sent
            // as an empty string.
            db.Get_Tabledata("exec sp_dokumentwerte '" + (dokumentid ?? "").Replace("'", "''") + "',0", false,true,null);
            foreach (DataRow row in db.dsdaten.Tables[0].Rows)
            {
                var nv = new clsDocValue();
                // A begin marker with an empty end marker makes SynFWord insert text at that
                // bookmark. A non-empty pair makes it replace the content between the two
                // bookmarks. A field name makes it set a matching form field.
                nv.TMBeginn = row["beginntextmarke"].ToString();
                nv.TMEnd = row["endetextmarke"].ToString();
                nv.FieldName = row["feldname"].ToString();
                nv.Value = row["xvalue"].ToString();
                Values.Add(nv);
            }
            
            {
                // Empty bookmark names mean only the form field Text1 is filled from this entry.
                var nv = new clsDocValue();
                nv.TMBeginn = "";
                nv.TMEnd = "";
                nv.FieldName = "Text1";
                nv.Value = "Das ist der Text, welcher automatisch in die Briefvorlage kopiert wird. \r\nMit einem Zeilenumbruch";
                Values.Add(nv);
            }



            // SynFWord compares this with exactly "True" to insert signature images and remove
            // empty paragraphs around the matched text.
            docdata.As_Faksimile = "True";
            docdata.DocValues = Values;

        }
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();
    }
}
