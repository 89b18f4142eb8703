/*
 * Testdaten builds the rows the tests need (applications, templates, document types with statuses,
 * employees and documents) with plain SQL through EDOKA_DB.Exec_SQL, keyed by numbers from
 * Datenbank.NeueNr. EDOKA_DBTests checks EDOKA_DB against those rows. It covers reads of tables,
 * SQL text and stored procedures, the document key and its check digit, and creating a document
 * with its COLD indexes and statuses. It also covers reading partners, documents and stored files.
 * Each test creates its own rows and queries by their keys, and the shared xUnit collection keeps
 * these tests from running in parallel with the generator tests.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using EDOKA_Database;
using edoka_dms;
using Model;
using NLog;
using Xunit;

namespace EDOKA.Tests
{
    /// <summary>Testdaten, welche die Tests über EDOKA_DB.Exec_SQL anlegen.</summary>
    static class Testdaten
    {
        /// <summary>
        /// Each call creates a new EDOKA_DB, so nothing is held between helper calls.
        /// </summary>
        public static EDOKA_DB Db() { return new EDOKA_DB(Datenbank.Connectionstring); }

        /// <summary>Ein Dokumenttyp mit einer Vorlage der Anwendung und zwei aktiven Stati (und einem inaktiven).</summary>
        public static int Dokumenttyp(bool zuRetournieren, string anwendung = "Microsoft Word DOCX", byte[] vorlage = null, int dokumentartnr = 1)
        {
            // One number keys the application, the template, its file and the document type, so
            // the references between them line up without lookups.
            int nr = Datenbank.NeueNr();
            var db = Db();
            db.Exec_SQL($"insert into anwendung (anwendungnr, bezeichnung) values ({nr}, '{anwendung}')");
            db.Exec_SQL($"insert into office_vorlage (office_vorlagenr, bezeichnung, anwendungnr) values ({nr}, 'Brief', {nr})");
            // Without a template, the ASCII bytes of the word Vorlage are stored, so the template
            // file row always exists.
            db.Exec_SQL($"insert into office_vorlage_datei (office_vorlagenr, vorlage) values ({nr}, FROM_BASE64('{Convert.ToBase64String(vorlage ?? Encoding.ASCII.GetBytes("Vorlage"))}'))");
            // The retention and timing values 10 to 14 are distinct, so the creation test can see
            // each one copied into the right document field.
            db.Exec_SQL("insert into dokumenttyp (dokumenttypnr, bezeichnung, dokumentartnr, office_vorlagenr, zu_retournieren, aufbewahrungsfrist_elektronisch, " +
                $"aufbewahrungsfrist_physisch, tage_mutation, dbearbeitungszeit, anzahl_tage) values ({nr}, 'Kreditvertrag', {dokumentartnr}, {nr}, {(zuRetournieren ? 1 : 0)}, 10, 11, 12, 13, 14)");
            // The statuses are inserted out of order and one is inactive, so tests can see that
            // only active statuses are created, ordered by reihenfolge 10 then 20.
            Status(nr, 20, "Abgeschlossen", true);
            Status(nr, 10, "In Bearbeitung", true);
            Status(nr, 15, "Storniert", false);
            return nr;
        }

        private static void Status(int dokumenttypnr, int reihenfolge, string bezeichnung, bool aktiv)
        {
            // The same number keys both the status name and the document status.
            int nr = Datenbank.NeueNr();
            Db().Exec_SQL($"insert into status_bezeichnung (status_bezeichnungnr, bezeichnung) values ({nr}, '{bezeichnung}')");
            Db().Exec_SQL("insert into dokumentstatus (dokumentstatusnr, dokumenttypnr, status_bezeichnungnr, reihenfolge, folgestatus_durch_anderen_verantwortlichen, " +
                $"dokumentbearbeitung_moeglich, erledigung_ab, aktiv) values ({nr}, {dokumenttypnr}, {nr}, {reihenfolge}, 0, 1, 0, {(aktiv ? 1 : 0)})");
        }

        /// <summary>
        /// Returns the mitarbeiternr so tests can compare it with what a lookup by TG number gives.
        /// </summary>
        public static int Mitarbeiter(string tgnummer, string vorname, string name)
        {
            int nr = Datenbank.NeueNr();
            Db().Exec_SQL($"insert into mitarbeiter (mitarbeiternr, vorname, name, tgnummer, fuermandant, showtip, partnernr) values ({nr}, '{vorname}', '{name}', '{tgnummer}', 1, 0, 0)");
            return nr;
        }

        public static clsDocData DocData(int dokumenttypnr, int partnernr, string links, string rechts)
        {
            // The right signer is also the responsible person. Ersteller stays empty, and for that
            // case the creation test expects creator 1.
            return new clsDocData
            {
                DokumenttypNr = dokumenttypnr.ToString(), PartnerNr = partnernr.ToString(), DokumentDatum = "2026-03-01",
                Ersteller = "", Verantwortllich = rechts, Unterschrift_Links = links, Unterschrift_Rechts = rechts, UseEDOKA_Values = "TRUE"
            };
        }

        /// <summary>
        /// Writes a dokument row directly, without Create_EDOKA_Doc, so no key, index or status
        /// rows are made.
        /// </summary>
        public static void Dokument(string id, int dokumenttypnr, int partnernr, bool aktiv)
        {
            Db().Exec_SQL($"insert into dokument (dokumentid, dokumenttypnr, nrpar00, aktiv, erstellungsdatum) values ('{id}', {dokumenttypnr}, {partnernr}, {(aktiv ? 1 : 0)}, '2026-03-01')");
        }

        /// <summary>
        /// Passes the flags false, true, the pair the tests use for SQL text, as opposed to a bare
        /// table name or a stored procedure.
        /// </summary>
        public static DataTable Tabelle(string sql) { return Db().Get_Tabledata(sql, false, true); }
    }

    [Collection("Dokumentschlüssel")]
    public class EDOKA_DBTests
    {
        [Fact]
        public void Get_Tabledata_liest_Tabelle_SQL_und_Prozedur()
        {
            int nr = Testdaten.Mitarbeiter("TG" + Datenbank.NeueNr(), "Hans", "Muster");
            var db = Testdaten.Db();

            // Given only a name, Get_Tabledata reads the whole table, so the new employee is
            // searched among all rows.
            Assert.Contains(db.Get_Tabledata("mitarbeiter").Rows.Cast<DataRow>(), r => (int)r["mitarbeiternr"] == nr);
            Assert.Equal("Muster", db.Get_Tabledata($"select name from mitarbeiter where mitarbeiternr = {nr}", false, true).Rows[0]["name"]);

            // Procedure parameters travel as rows of a table with Paramname and Paramvalue
            // columns, each value as a string.
            var parameter = new DataTable();
            parameter.Columns.Add("Paramname");
            parameter.Columns.Add("Paramvalue");
            parameter.Rows.Add("@imitarbeiternr", nr.ToString());
            // The flags true, false select a stored procedure call.
            DataTable result = db.Get_Tabledata("dbo.[pr_mitarbeiter_SelectOne]", true, false, parameter);
            Assert.Equal("Hans", result.Rows.Cast<DataRow>().Single()["vorname"]);
        }

        [Fact]
        public void Get_Tabledata_einer_fehlenden_Tabelle_gibt_null_und_protokolliert()
        {
            // Replaces the process-wide NLog configuration with an in-memory target for errors, so
            // the logged message can be inspected.
            var ziel = new NLog.Targets.MemoryTarget { Layout = "${message}" };
            NLog.LogManager.Setup().LoadConfiguration(c => c.ForLogger().FilterMinLevel(NLog.LogLevel.Error).WriteTo(ziel));

            // A missing table does not throw. The call returns null and logs an error whose text
            // starts with the class, method and table name.
            Assert.Null(Testdaten.Db().Get_Tabledata("gibt_es_nicht"));
            Assert.Contains(ziel.Logs, l => l.StartsWith("EDOKA_DB:Get_Tabledata:gibt_es_nicht"));
        }

        [Fact]
        public void Exec_SQL_fuehrt_Anweisung_aus()
        {
            int nr = Datenbank.NeueNr();
            Testdaten.Db().Exec_SQL($"insert into anwendung (anwendungnr, bezeichnung) values ({nr}, 'Adobe Acrobat PDF')");
            Assert.Equal("Adobe Acrobat PDF", Testdaten.Tabelle($"select bezeichnung from anwendung where anwendungnr = {nr}").Rows[0][0]);
        }

        [Fact]
        public void get_dbkey_gibt_Dokument_ID_mit_Pruefziffer()
        {
            var db = Testdaten.Db();
            string jahr = DateTime.Now.Year.ToString();
            // Draws a key first to learn the current running number. Characters 13 to 20 follow
            // the 9-character prefix and the 4-digit year, so if that key held 00000041 the next
            // must hold 00000042. The two draws must be consecutive, because a key drawn elsewhere
            // in between would shift the number.
            string nummer = (long.Parse(db.get_dbkey("Dokument").Substring(13, 8)) + 1).ToString("D8");

            string id = db.get_dbkey("Dokument");

            // The length adds up as 9 prefix characters + 4 year digits + 8 running-number digits
            // + 1 check digit = 22.
            Assert.Equal(22, id.Length);
            // The check digit covers the year and the running number but not the prefix.
            Assert.Equal("OFFEDK000" + jahr + nummer + Modulo10Rekursiv(jahr + nummer), id);
        }

        /// <summary>Prüfziffer nach Modulo 10 rekursiv, wie die Banken sie für Referenznummern rechnen.</summary>
        private static int Modulo10Rekursiv(string ziffern)
        {
            int[] tabelle = { 0, 9, 4, 6, 8, 2, 7, 1, 3, 5 };
            // Each digit is added to the carry, and the sum mod 10 picks the next carry from the
            // table. For "12", 0+1 gives tabelle[1]=9, then (9+2)%10=1 gives tabelle[1]=9.
            int uebertrag = ziffern.Aggregate(0, (u, z) => tabelle[(u + z - '0') % 10]);
            // The check digit tops the final carry up to ten: carry 9 gives 1, and carry 0 gives 0
            // through the outer % 10.
            return (10 - uebertrag) % 10;
        }

        [Fact]
        public void Get_Mitarbeiternr_zu_TG_Nummer()
        {
            string tg = "TG" + Datenbank.NeueNr();
            int nr = Testdaten.Mitarbeiter(tg, "Hans", "Muster");
            var db = Testdaten.Db();

            // A known TG number gives its mitarbeiternr, and an empty or unknown one gives 0. A
            // string of digits comes back as that number.
            Assert.Equal(nr, db.Get_Mitarbeiternr(tg));
            Assert.Equal(0, db.Get_Mitarbeiternr(""));
            Assert.Equal(0, db.Get_Mitarbeiternr("TGUNBEKANNT"));
            Assert.Equal(4711, db.Get_Mitarbeiternr("4711"));
        }

        [Fact]
        public void Get_Vorlage_By_DokumentID_und_get_vorlage_to_file()
        {
            // The test only checks that these bytes come back unchanged.
            byte[] vorlage = { 0x50, 0x4B, 0x03, 0x04, 0x00, 0xFF };
            int typ = Testdaten.Dokumenttyp(false, vorlage: vorlage);
            string id = "TEST" + Datenbank.NeueNr();
            Testdaten.Dokument(id, typ, 1, true);
            var db = Testdaten.Db();

            // The call returns one row per document, in which Data holds the template as base64
            // and nr holds the document type number.
            DataRow row = db.Get_Vorlage_By_DokumentID(id).Rows.Cast<DataRow>().Single();
            Assert.Equal(vorlage, Convert.FromBase64String((string)row["Data"]));
            Assert.Equal(typ, (int)row["nr"]);

            string tempdir = Path.Combine(Path.GetTempPath(), "edoka" + typ);
            // Returns an empty string and writes the template to a file named after the document
            // id inside tempdir. The path is joined with a backslash.
            Assert.Equal("", db.get_vorlage_to_file(typ.ToString(), tempdir, id));
            Assert.Equal(vorlage, File.ReadAllBytes(tempdir + "\\" + id));
            // Removes the written file again, but the directory stays.
            File.Delete(tempdir + "\\" + id);
        }

        [Fact]
        public void Get_ApplicationType_from_Vorlage_gibt_letztes_Wort()
        {
            int typ = Testdaten.Dokumenttyp(false, "Adobe Acrobat PDF");
            // Only the last word of the application name is returned, here PDF from a three-word
            // name.
            Assert.Equal("PDF", Testdaten.Db().Get_ApplicationType_from_Vorlage(typ));
        }

        [Fact]
        public void Create_EDOKA_Doc_legt_Dokument_Index_und_Stati_an()
        {
            // The document type must be returned, which adds the second COLD index.
            int typ = Testdaten.Dokumenttyp(true);
            string tgLinks = "TG" + Datenbank.NeueNr(), tgRechts = "TG" + Datenbank.NeueNr();
            int links = Testdaten.Mitarbeiter(tgLinks, "Anna", "Links"), rechts = Testdaten.Mitarbeiter(tgRechts, "Rolf", "Rechts");

            string id = Testdaten.Db().Create_EDOKA_Doc(Testdaten.DocData(typ, 4711, tgLinks, tgRechts));

            // The id is the prefix, the current year, then nine digits: eight for the running
            // number and one check digit.
            Assert.Matches("^OFFEDK000" + DateTime.Now.Year + "[0-9]{9}$", id);
            // The check digit at position 21 is computed over the 12 characters from position 9,
            // which are the year plus the running number.
            Assert.Equal(Modulo10Rekursiv(id.Substring(9, 12)).ToString(), id.Substring(21));
            // Reads the stored row back through clsDokument to see what Create_EDOKA_Doc copied.
            var dok = new clsDokument { cpMainConnectionProvider = Datenbank.Provider(), sDokumentid = id };
            dok.SelectOne();
            Assert.Equal(typ, dok.iDokumenttypnr.Value);
            Assert.Equal("Kreditvertrag", dok.sBezeichnung.Value);
            Assert.True(dok.bZu_retournieren.Value);
            // The retention and timing fields come from the document type's values 10 to 14, in
            // their column order.
            Assert.Equal(new[] { 10, 11, 12, 13, 14 }, new[] { dok.iAufbewahrung_elektronisch.Value, dok.iAufbewahrung_phaysisch.Value,
                dok.iBearbeitung_nach_abschluss.Value, dok.iBearbeitungszeit_in_minuten.Value, dok.iMonierung_in_tagen.Value });
            Assert.Equal(4711, dok.iNrpar00.Value);
            // The signers are stored as mitarbeiternr values, resolved from the TG numbers in
            // DocData.
            Assert.Equal(links, dok.iUnterschriftlinks.Value);
            Assert.Equal(rechts, dok.iUnterschriftrechts.Value);
            Assert.Equal(rechts, dok.iVerantwortlich.Value);
            Assert.Equal(1, dok.iErsteller.Value);
            Assert.Equal(new DateTime(2026, 3, 1), dok.daErstellungsdatum.Value);

            // A type that must be returned gets COLD indexes 1 and 2.
            Assert.Equal(new[] { 1, 2 }, Indextypen(id));
            DataTable stati = Testdaten.Tabelle($"select dokument_statusnr, bezeichnung from dokument_status where dokumenitid = '{id}' order by dokument_statusnr");
            // Only the two active statuses are created, in reihenfolge order, and the inactive one
            // is left out. The document's current status is the first one created.
            Assert.Equal(new[] { "In Bearbeitung", "Abgeschlossen" }, stati.Rows.Cast<DataRow>().Select(r => (string)r["bezeichnung"]));
            Assert.Equal((int)stati.Rows[0]["dokument_statusnr"], dok.iStatusnr.Value);
        }

        [Fact]
        public void Create_EDOKA_Doc_ohne_Retour_legt_nur_den_ersten_Index_an()
        {
            int typ = Testdaten.Dokumenttyp(false);
            string id = Testdaten.Db().Create_EDOKA_Doc(Testdaten.DocData(typ, 4711, "", ""));
            // Without the return flag, only index 1 is written.
            Assert.Equal(new[] { 1 }, Indextypen(id));
        }

        private static int[] Indextypen(string id)
        {
            return Testdaten.Tabelle($"select indextyp from dokument_cold_index where dokumentid = '{id}' order by indextyp").Rows.Cast<DataRow>().Select(r => (int)r[0]).ToArray();
        }

        [Fact]
        public void COLD_Index_Sichern_und_Status_Erstellen_einzeln()
        {
            int typ = Testdaten.Dokumenttyp(false);
            string id = "TEST" + Datenbank.NeueNr();
            Testdaten.Dokument(id, typ, 1, true);
            var db = Testdaten.Db();

            // Both calls also work alone on a document made without Create_EDOKA_Doc, and
            // COLD_Index_Sichern stores whatever index type it is given.
            db.COLD_Index_Sichern(3, id);
            db.Status_Erstellen(id, false);

            Assert.Equal(new[] { 3 }, Indextypen(id));
            // Status_Erstellen with false creates one row per active status of the type, here two.
            Assert.Equal(2, Testdaten.Tabelle($"select * from dokument_status where dokumenitid = '{id}'").Rows.Count);
        }

        [Fact]
        public void Get_Partnerstruktur_gibt_Partner_oder_alle()
        {
            int nr = Datenbank.NeueNr(), anderer = Datenbank.NeueNr();
            var db = Testdaten.Db();
            // Two partners are needed so the -1 query can be checked to return more than the one
            // partner asked for.
            db.Exec_SQL($"insert into partner (NRPAR00, BKPAR00, Saldiert, CDVSA00) values ({nr}, 'Muster AG', 0, 0), ({anderer}, 'Beispiel AG', 0, 0)");

            Assert.Equal("Muster AG", db.Get_Partnerstruktur(nr, true, 1, 1).Rows.Cast<DataRow>().Single()["BKPAR00"]);
            // The partner number -1 returns all partners instead of one.
            DataTable alle = db.Get_Partnerstruktur(-1, true, 1, 1);
            Assert.Contains(alle.Rows.Cast<DataRow>(), r => (int)r["NRPAR00"] == nr);
            Assert.Contains(alle.Rows.Cast<DataRow>(), r => (int)r["NRPAR00"] == anderer);
            // A failed connection surfaces as exactly System.Exception, since Assert.Throws does
            // not accept derived types.
            Assert.Throws<Exception>(() => new EDOKA_DB(Datenbank.Connectionstring + ";Password=falsch").Get_Partnerstruktur(nr, true, 1, 1));
        }

        [Fact]
        public void Get_Dokumente_eines_Partners()
        {
            int partner = Datenbank.NeueNr();
            // The two types have different document arts, so the art filter can be checked.
            int brief = Testdaten.Dokumenttyp(false, dokumentartnr: 1), vertrag = Testdaten.Dokumenttyp(false, dokumentartnr: 2);
            string aktiv = "TEST" + Datenbank.NeueNr(), inaktiv = "TEST" + Datenbank.NeueNr(), andereArt = "TEST" + Datenbank.NeueNr();
            Testdaten.Dokument(aktiv, brief, partner, true);
            Testdaten.Dokument(inaktiv, brief, partner, false);
            Testdaten.Dokument(andereArt, vertrag, partner, true);
            // This document belongs to another partner and must never appear.
            Testdaten.Dokument("TEST" + Datenbank.NeueNr(), brief, partner + 1, true);
            var db = Testdaten.Db();

            // With 0 as second argument, the call returns the partner's active documents of every
            // art. With 1, only the art-1 document remains, and a last argument of true adds
            // inactive ones. Assert.Equal compares in order, so rows come back in the order the
            // ids were numbered.
            Assert.Equal(new[] { aktiv, andereArt }, Ids(db.Get_Dokumente(partner, 0, 1)));
            Assert.Equal(new[] { aktiv }, Ids(db.Get_Dokumente(partner, 1, 1)));
            Assert.Equal(new[] { aktiv, inaktiv, andereArt }, Ids(db.Get_Dokumente(partner, 0, 1, true)));
        }

        private static string[] Ids(DataTable dokumente)
        {
            return dokumente.Rows.Cast<DataRow>().Select(r => (string)r["dokumentid"]).ToArray();
        }

        [Fact]
        public void GetDocumentAsBase64_gibt_Datei_Typ_und_Endung()
        {
            string id = "TEST" + Datenbank.NeueNr(), ohneTyp = "TEST" + Datenbank.NeueNr();
            var db = Testdaten.Db();
            // Content is stored as plain text, so the base64 result can be decoded and compared.
            db.Exec_SQL($"insert into dokument_datei (dokumentid, dokument, doktype, extension) values ('{id}', 'Inhalt', 'P', 'pdf'), ('{ohneTyp}', 'Inhalt', '', 'xlsx')");

            clsdok dok = db.GetDocumentAsBase64(id);
            Assert.Equal(("Inhalt", "P", "pdf"), (Encoding.ASCII.GetString(Convert.FromBase64String(dok.dokument)), dok.doktype, dok.extension));
            // An empty doktype with the xlsx extension comes back as X.
            Assert.Equal("X", db.GetDocumentAsBase64(ohneTyp).doktype);
            // An unknown id gives an object with three empty strings, not null.
            clsdok unbekannt = db.GetDocumentAsBase64("UNBEKANNT");
            Assert.Equal(("", "", ""), (unbekannt.dokument, unbekannt.doktype, unbekannt.extension));
        }
    }
}
