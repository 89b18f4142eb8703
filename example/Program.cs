// Beispiel: eine Word- Vorlage ablegen, ein EDOKA- Dokument registrieren, es erstellen und als PDF holen.
// Start im Ordner example/ gegen das laufende Datenbank- Stand-in (siehe README.md).
using System;
using System.IO;
using DOCGEN;
using DOCGEN.Generator;
using EDOKA_Database;
using Model;

// Without this variable the program stops here, before any table is touched.
string connectionstring = Environment.GetEnvironmentVariable("EDOKA_CONNECTIONSTRING")
    ?? throw new InvalidOperationException("EDOKA_CONNECTIONSTRING is not set (see README.md)");
var db = new EDOKA_DB(connectionstring);

// Die Vorlage und was sie braucht: Anwendung, Vorlage, Dokumenttyp mit Status, Unterschreibende, Partner
db.Exec_SQL("replace into anwendung (anwendungnr, bezeichnung) values (1, 'Microsoft Word DOCX')");
// MySQL's replace into deletes and reinserts any row whose key already exists, so a second run of
// the example overwrites the same fixed keys instead of failing on duplicates.
db.Exec_SQL("replace into office_vorlage (office_vorlagenr, bezeichnung, anwendungnr) values (1, 'Brief', 1)");
// The template file is read from the working folder and embedded as Base64 text in the statement
// itself, and FROM_BASE64 turns it back into bytes inside the database.
db.Exec_SQL($"replace into office_vorlage_datei (office_vorlagenr, vorlage) values (1, FROM_BASE64('{Convert.ToBase64String(File.ReadAllBytes("Vorlage.docx"))}'))");
// Dokumenttyp 1 points at office_vorlage 1 from above, and dokumentstatus 1 below ties status 1 to
// this type.
db.Exec_SQL("replace into dokumenttyp (dokumenttypnr, bezeichnung, dokumentartnr, office_vorlagenr, zu_retournieren, aufbewahrungsfrist_elektronisch, " +
    "aufbewahrungsfrist_physisch, tage_mutation, dbearbeitungszeit, anzahl_tage) values (1, 'Kreditbestätigung', 1, 1, 0, 10, 10, 30, 15, 5)");
db.Exec_SQL("replace into status_bezeichnung (status_bezeichnungnr, bezeichnung) values (1, 'In Bearbeitung')");
db.Exec_SQL("replace into dokumentstatus (dokumentstatusnr, dokumenttypnr, status_bezeichnungnr, reihenfolge, folgestatus_durch_anderen_verantwortlichen, " +
    "dokumentbearbeitung_moeglich, erledigung_ab, aktiv) values (1, 1, 1, 10, 0, 1, 0, 1)");
// The TG numbers here are the ones the document data below names as creator, responsible person
// and the left and right signatures.
db.Exec_SQL("replace into mitarbeiter (mitarbeiternr, vorname, name, tgnummer, fuermandant, showtip, partnernr) values " +
    "(101, 'Anna', 'Keller', 'TG101', 1, 0, 0), (102, 'Rolf', 'Meier', 'TG102', 1, 0, 0)");
// Partner 4711 is the PartnerNr that the document is registered for.
db.Exec_SQL("replace into partner (NRPAR00, BKPAR00, Saldiert, CDVSA00) values (4711, 'Muster AG', 0, 0)");

// Dokument registrieren
var docdata = new clsDocData
{
    DokumenttypNr = "1", PartnerNr = "4711", DokumentDatum = DateTime.Today.ToString("yyyy-MM-dd"), Ersteller = "TG101",
    Verantwortllich = "TG101", Unterschrift_Links = "TG101", Unterschrift_Rechts = "TG102", UseEDOKA_Values = "TRUE"
};
var docgen = new DocGen(connectionstring);
// GenDoc has to run first, because the DokumentID it leaves on docgen keys every later insert and
// call.
docgen.GenDoc(docdata);
Console.WriteLine("Registriert: " + docgen.DokumentID);

// Die Werte des Dokumentes und die Erstellung aus der Vorlage
db.Exec_SQL("insert into dokumentwert (dokumentid, beginntextmarke, endetextmarke, feldname, wert) values " +
    $"('{docgen.DokumentID}', 'Kunde', '', '', 'Muster AG'), ('{docgen.DokumentID}', 'BetragBeginn', 'BetragEnde', '', '250000.00')");
// The dokumentwert rows were inserted under the new DokumentID just above, before generation. One
// names only a begin marker; the other names a begin and an end marker. The generated document
// comes back as Base64 text and is decoded before writing.
string docx = new DocGenerator_from_EDOKA(connectionstring).Generate_Doc_EDOKA(docgen.DokumentID);
File.WriteAllBytes("Dokument.docx", Convert.FromBase64String(docx));
Console.WriteLine("Erstellt:    Dokument.docx");

// Das erstellte Dokument ablegen und als PDF holen
db.Exec_SQL($"insert into dokument_datei (dokumentid, dokument, doktype, extension) values ('{docgen.DokumentID}', FROM_BASE64('{docx}'), 'D', 'docx')");
// The generated .docx was stored in dokument_datei under the same DokumentID just before this
// request. The PDF also arrives as Base64 text.
string pdf = new clsGetDoc(connectionstring).GetDocAsPDF(docgen.DokumentID);
File.WriteAllBytes("Dokument.pdf", Convert.FromBase64String(pdf));
Console.WriteLine("Als PDF:     Dokument.pdf");
