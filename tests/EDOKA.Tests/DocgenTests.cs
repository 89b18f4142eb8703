/*
 * Exercises document generation end to end. DocGen registers a document, and
 * DocGenerator_from_EDOKA fills that document's stored template with its stored values. SynFWord
 * fills a DOCX template directly, and clsGetDoc recognises file types and returns stored files as
 * PDF. Generated documents arrive as base64 strings, so the helpers decode them and read
 * paragraphs with the Open XML SDK or page text with PdfPig. Setup rows go into the database
 * through the Testdaten helpers, and the Word tests start from the bytes of Vorlage.docx in the
 * working directory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DOCGEN;
using DOCGEN.Generator;
using DOCGEN.Klassen;
using DocumentFormat.OpenXml.Packaging;
using Model;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace EDOKA.Tests
{
    /// <summary>
    /// Sharing the xUnit collection with EDOKA_DBTests keeps these tests from running in parallel
    /// with the database tests, which draw document keys from the same database.
    /// </summary>
    [Collection("Dokumentschlüssel")]
    public class DocgenTests
    {
        /// <summary>
        /// Read once for the class. Tests pass it on as base64 or copy it into a new stream, so no
        /// test changes these bytes.
        /// </summary>
        private static readonly byte[] Vorlage = File.ReadAllBytes("Vorlage.docx");

        static DocgenTests()
        {
            // SynFWord liest die Unterschrift aus dem Pfad, den es nennt: hier eine Datei dieses Namens im Arbeitsordner.
            using (var unterschrift = new Bitmap(60, 20))
                unterschrift.Save(@"x:\docdemo\unterschriften\signer1.png", ImageFormat.Png);
        }

        /// <summary>
        /// Returns only the direct paragraph children of the body, so paragraphs inside tables are
        /// not included. The caller owns the opened document and must dispose it.
        /// </summary>
        private static List<W.Paragraph> Absaetze(string base64, out WordprocessingDocument doc)
        {
            doc = WordprocessingDocument.Open(new MemoryStream(Convert.FromBase64String(base64)), false);
            return doc.MainDocumentPart.Document.Body.Elements<W.Paragraph>().ToList();
        }

        private static string PdfText(string base64)
        {
            // Page texts are joined with a line break, and callers search the whole joined string.
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(Convert.FromBase64String(base64)))
                return string.Join("\n", pdf.GetPages().Select(p => p.Text));
        }

        /// <summary>
        /// With UseEDOKA_Values "TRUE", GenDoc writes a dokument row and exposes its id. With
        /// "FALSE", it leaves DokumentID empty and writes nothing.
        /// </summary>
        [Fact]
        public void GenDoc_registriert_Dokument_nur_mit_EDOKA_Werten()
        {
            int typ = Testdaten.Dokumenttyp(false);
            var gen = new DocGen(Datenbank.Connectionstring);
            gen.GenDoc(Testdaten.DocData(typ, 4711, "", ""));
            Assert.Equal(1, Testdaten.Tabelle($"select * from dokument where dokumentid = '{gen.DokumentID}' and dokumenttypnr = {typ}").Rows.Count);

            // This uses a fresh document type, so the zero count at the end can only fail on a row
            // this call wrote.
            int andererTyp = Testdaten.Dokumenttyp(false);
            var ohne = new DocGen(Datenbank.Connectionstring);
            clsDocData daten = Testdaten.DocData(andererTyp, 4711, "", "");
            daten.UseEDOKA_Values = "FALSE";
            ohne.GenDoc(daten);
            Assert.Equal("", ohne.DokumentID);
            Assert.Equal(0, Testdaten.Tabelle($"select * from dokument where dokumenttypnr = {andererTyp}").Rows.Count);
        }

        [Fact]
        public void Generate_Doc_EDOKA_fuellt_Word_Vorlage_mit_den_Werten_des_Dokuments()
        {
            // The type gets the real DOCX template, and the TG number becomes the left signer so
            // the generator can find the employee's name.
            int typ = Testdaten.Dokumenttyp(false, "Microsoft Word DOCX", Vorlage);
            string tg = "TG" + Datenbank.NeueNr();
            Testdaten.Mitarbeiter(tg, "Anna", "Links");
            var gen = new DocGen(Datenbank.Connectionstring);
            gen.GenDoc(Testdaten.DocData(typ, 4711, tg, ""));
            // Values are stored after GenDoc because they need its document id. One row fills a
            // single bookmark, and the other fills the range between a begin bookmark and an end
            // bookmark.
            Testdaten.Db().Exec_SQL("insert into dokumentwert (dokumentid, beginntextmarke, endetextmarke, feldname, wert) values " +
                $"('{gen.DokumentID}', 'Kunde', '', '', 'Muster AG'), ('{gen.DokumentID}', 'BetragBeginn', 'BetragEnde', '', '1000.00')");

            string docx = new DocGenerator_from_EDOKA(Datenbank.Connectionstring).Generate_Doc_EDOKA(gen.DokumentID);

            // The asserts check the single bookmark value, the range value between the template's
            // surrounding text, a text block at the end of a paragraph, and the signer's first and
            // last name.
            List<string> texte = Absaetze(docx, out WordprocessingDocument doc).Select(p => p.InnerText).ToList();
            Assert.Contains("Kunde: Muster AG", texte);
            Assert.Contains("Betrag:1000.00 CHF", texte);
            Assert.Contains(texte, t => t.EndsWith("Das ist der Text, welcher automatisch in die Briefvorlage kopiert wird. Mit einem Zeilenumbruch"));
            Assert.Contains("Anna Links", texte);
            doc.Dispose();
        }

        [Fact]
        public void Generate_Doc_EDOKA_gibt_PDF_Vorlage_und_nichts_fuer_unbekannte_Anwendung()
        {
            // Auszug.pdf must be in the working directory.
            byte[] pdf = File.ReadAllBytes("Auszug.pdf");
            var generator = new DocGenerator_from_EDOKA(Datenbank.Connectionstring);
            string pdfDok = "TEST" + Datenbank.NeueNr(), visioDok = "TEST" + Datenbank.NeueNr();
            // The PDF type stores the file itself as its template. The second type gets no
            // template bytes, and its application name is one the generator does not fill.
            Testdaten.Dokument(pdfDok, Testdaten.Dokumenttyp(false, "Adobe Acrobat PDF", pdf), 1, true);
            Testdaten.Dokument(visioDok, Testdaten.Dokumenttyp(false, "Microsoft Visio VSDX"), 1, true);

            // A PDF template comes back as its unchanged bytes in base64, while the unhandled
            // application yields an empty string.
            Assert.Equal(Convert.ToBase64String(pdf), generator.Generate_Doc_EDOKA(pdfDok));
            Assert.Equal("", generator.Generate_Doc_EDOKA(visioDok));
        }

        [Fact]
        public void Generate_Word_fuellt_Textmarken_Bereiche_Formularfelder_und_Faksimile()
        {
            // As_Faksimile "True" asks for a signature image. The four values cover a single
            // bookmark, a bookmark range, a form field by name and a signature bookmark.
            var daten = new clsDocData
            {
                As_Faksimile = "True",
                DocValues = new List<clsDocValue>
                {
                    new clsDocValue { TMBeginn = "Kunde", TMEnd = "", FieldName = "", Value = "Muster AG" },
                    new clsDocValue { TMBeginn = "BetragBeginn", TMEnd = "BetragEnde", FieldName = "", Value = "250.00" },
                    new clsDocValue { TMBeginn = "", TMEnd = "", FieldName = "Text1", Value = "Neuer Text" },
                    new clsDocValue { TMBeginn = "TGEDKVornameNameLinksB99", TMEnd = "", FieldName = "", Value = "Anna Links" },
                }
            };

            string docx = new SynFWord().Generate_Word(Convert.ToBase64String(Vorlage), daten);

            List<W.Paragraph> absaetze = Absaetze(docx, out WordprocessingDocument doc);
            List<string> texte = absaetze.Select(p => p.InnerText).ToList();
            Assert.Contains("Kunde: Muster AG", texte);
            Assert.Contains("Betrag:250.00 CHF", texte);
            // Single fails if the form field text is split over runs or written twice, and the run
            // must keep its bold formatting.
            W.Run feld = absaetze.SelectMany(p => p.Elements<W.Run>()).Single(r => r.InnerText == "Neuer Text");
            Assert.NotNull(feld.RunProperties.Bold);
            // The signature paragraph must hold exactly one drawing and the package exactly one
            // image part, so the image is inserted once.
            W.Paragraph links = absaetze.Single(p => p.InnerText == "Anna Links");
            Assert.Single(links.Descendants<W.Drawing>());
            Assert.Single(doc.MainDocumentPart.ImageParts);
            // In the full template, the paragraph just before the bank name must be the interest
            // line and the one just after it the greeting.
            int bank = texte.IndexOf("Beispielbank Musterland");
            Assert.Equal(("Vorjahr: 1.5%", "Freundliche Grüsse"), (texte[bank - 1], texte[bank + 1]));
            doc.Dispose();

            // Nach dem Banknamen nur ein leerer Absatz: der Text danach bleibt.
            var kurz = new MemoryStream();
            // Writing into a separate stream leaves the shared Vorlage bytes untouched.
            kurz.Write(Vorlage);
            // Removes the three paragraphs that follow the bank name. The editable document writes
            // its changes back to kurz only when disposed, so the using must end before
            // kurz.ToArray reads the bytes.
            using (var vorlage = WordprocessingDocument.Open(kurz, true))
                vorlage.MainDocumentPart.Document.Body.Elements<W.Paragraph>().SkipWhile(p => p.InnerText != "Beispielbank Musterland").Skip(1).Take(3).ToList().ForEach(p => p.Remove());
            // The same data is generated again: the greeting must still directly follow the bank
            // name, and the signature text must remain.
            texte = Absaetze(new SynFWord().Generate_Word(Convert.ToBase64String(kurz.ToArray()), daten), out doc).Select(p => p.InnerText).ToList();
            Assert.Equal(new[] { "Beispielbank Musterland", "Freundliche Grüsse" }, texte.SkipWhile(t => t != "Beispielbank Musterland").Take(2));
            Assert.Contains("Anna Links", texte);
            doc.Dispose();
        }

        [Fact]
        public void ReplaceBookmarkText_ersetzt_nur_in_der_Textmarke()
        {
            // DocIO loads the template straight from the bytes, without any generator.
            var dokument = new WordDocument(new MemoryStream(Vorlage), FormatType.Docx);

            // Only text inside the bookmark Zins is replaced, so that line shows 2.0 while the
            // previous-year line keeps 1.5. An unknown bookmark leaves the document as it is and
            // throws nothing.
            SynFWord.ReplaceBookmarkText(dokument, "Zins", "1.5", "2.0");
            SynFWord.ReplaceBookmarkText(dokument, "GibtEsNicht", "1.5", "3.0");

            // The result is saved as DOCX and reread with the Open XML SDK, so the text is checked
            // outside DocIO.
            var ergebnis = new MemoryStream();
            dokument.Save(ergebnis, FormatType.Docx);
            List<string> texte = Absaetze(Convert.ToBase64String(ergebnis.ToArray()), out WordprocessingDocument doc).Select(p => p.InnerText).ToList();
            Assert.Contains("Zins: 2.0%", texte);
            Assert.Contains("Vorjahr: 1.5%", texte);
            doc.Dispose();
        }

        [Fact]
        public void test_filetype_und_Get_FileType_unterscheiden_Word_Excel_PDF()
        {
            // A plain text file is written on the spot, giving the detectors one input that is
            // none of the three formats.
            File.WriteAllText("Notiz.txt", "kein Office- Dokument");
            var getDoc = new clsGetDoc(Datenbank.Connectionstring);
            string[] dateien = { "Vorlage.docx", "Saldi.xlsx", "Auszug.pdf", "Notiz.txt" };

            // test_filetype works on a file path and returns a long name, while Get_FileType works
            // on base64 content and returns one letter. Both return an empty string for the text
            // file.
            Assert.Equal(new[] { "Word", "Excel", "PDF", "" }, dateien.Select(getDoc.test_filetype));
            Assert.Equal(new[] { "W", "X", "P", "" }, dateien.Select(d => getDoc.Get_FileType(getDoc.ConvertFileToBase64(d))));
        }

        [Fact]
        public void GetDoc_und_GetDocAsPDF_geben_gespeicherte_Dokumente_als_PDF()
        {
            string word = "TEST" + Datenbank.NeueNr(), excel = "TEST" + Datenbank.NeueNr(), pdf = "TEST" + Datenbank.NeueNr();
            var db = Testdaten.Db();
            // Rows go straight into dokument_datei. The DOCX row has no type and no extension, the
            // spreadsheet row is marked X, and the PDF row only has its extension.
            foreach (var (id, datei, typ, endung) in new[] { (word, "Vorlage.docx", "", ""), (excel, "Saldi.xlsx", "X", "xlsx"), (pdf, "Auszug.pdf", "", "pdf") })
                db.Exec_SQL($"insert into dokument_datei (dokumentid, dokument, doktype, extension) values ('{id}', FROM_BASE64('{Convert.ToBase64String(File.ReadAllBytes(datei))}'), '{typ}', '{endung}')");
            var getDoc = new clsGetDoc(Datenbank.Connectionstring);

            // GetDoc reports W for the DOCX row even though none was stored.
            Assert.Equal("W", getDoc.GetDoc(word).doktype);
            // Each stored file, whatever its format, comes back from GetDocAsPDF as a PDF whose
            // text can be read.
            Assert.Contains("Beispielbank Musterland", PdfText(getDoc.GetDocAsPDF(word)));
            Assert.Contains("Sparkonto  1250", PdfText(getDoc.GetDocAsPDF(excel)));
            Assert.Contains("Kontoauszug 2026", PdfText(getDoc.GetDocAsPDF(pdf)));
        }
    }
}
