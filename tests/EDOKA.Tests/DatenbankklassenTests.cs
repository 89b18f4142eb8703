/*
 * Runs each database class through one round trip against the database named by
 * EDOKA_CONNECTIONSTRING: insert a new record, read it back by key, change it and reread it, find
 * it once in SelectAll, then delete it. Every object in a round trip shares one
 * clsConnectionProvider. Writes run inside Datenbank.Offen, which opens the provider's connection,
 * asserts that the call returned true and closes the connection again. Keys come from
 * Datenbank.NeueNr, so repeated runs against the same database do not collide. The last test
 * checks that clsMyKey_Tabelle hands out counters that rise for each table name.
 */
using System;
using System.Data;
using System.Linq;
using edoka_dms;
using Xunit;

namespace EDOKA.Tests
{
    /// <summary>Die Datenbankklassen (edoka_dms), über einen clsConnectionProvider wie EDOKA_DB sie nutzt.</summary>
    public class DatenbankklassenTests
    {
        /// <summary>Insert, SelectOne, Update, SelectAll und Delete eines Datensatzes.</summary>
        private static void Lebenszyklus<T>(T neu, Func<T, T> gleicherSchluessel, string schluesselspalte, Func<T, object> schluessel,
            Action<T> gelesen, Action<T> aendern, Action<T> geaendert) where T : clsDBInteractionBase
        {
            // One provider serves every object of the cycle, so each object works on the
            // provider's connection instead of its own.
            var cp = Datenbank.Provider();
            neu.cpMainConnectionProvider = cp;
            Datenbank.Offen(cp, neu.Insert);

            // This is a fresh object carrying only the key, so the checks see what SelectOne read
            // rather than what the test set. Where the test never set the key, the lambda takes it
            // from neu, so Insert must have filled it in.
            T obj = gleicherSchluessel(neu);
            obj.cpMainConnectionProvider = cp;
            // SelectOne runs outside Offen, while the provider's connection is closed. The read
            // relies on the data adapter opening and closing a closed connection itself, as
            // ADO.NET adapters do.
            Assert.Equal(1, obj.SelectOne().Rows.Count);
            gelesen(obj);

            aendern(obj);
            Datenbank.Offen(cp, obj.Update);
            T wieder = gleicherSchluessel(neu);
            wieder.cpMainConnectionProvider = cp;
            wieder.SelectOne();
            geaendert(wieder);

            // SelectAll returns the whole table, and exactly one row must carry the key. Comparing
            // both sides as text lets int and string keys share one check.
            Assert.Single(obj.SelectAll().Rows.Cast<DataRow>(), r => r[schluesselspalte].ToString() == schluessel(obj).ToString());

            Datenbank.Offen(cp, obj.Delete);
            T weg = gleicherSchluessel(neu);
            weg.cpMainConnectionProvider = cp;
            // After Delete, a fresh object with the same key must find no row.
            Assert.Equal(0, weg.SelectOne().Rows.Count);
        }

        [Fact]
        public void Dokument()
        {
            // NeueNr counts up from a random multiple of 1000. For example, if Random gives 1234,
            // the first key is 1234001, and this text key becomes TEST1234001.
            string id = "TEST" + Datenbank.NeueNr();
            Lebenszyklus(new clsDokument { sDokumentid = id, iNrpar00 = 4711, sBezeichnung = "Vertrag", bAktiv = true, daErstellungsdatum = new DateTime(2026, 3, 1) },
                d => new clsDokument { sDokumentid = d.sDokumentid }, "dokumentid", d => d.sDokumentid.Value,
                d =>
                {
                    Assert.Equal(4711, d.iNrpar00.Value);
                    Assert.Equal("Vertrag", d.sBezeichnung.Value);
                    Assert.True(d.bAktiv.Value);
                    Assert.Equal(new DateTime(2026, 3, 1), d.daErstellungsdatum.Value);
                    Assert.True(d.sBemerkung.IsNull);
                    Assert.True(d.iStatusnr.IsNull);
                },
                d => d.sBezeichnung = "Nachtrag",
                d => Assert.Equal("Nachtrag", d.sBezeichnung.Value));
        }

        [Fact]
        public void Dokumentstatus()
        {
            int nr = Datenbank.NeueNr();
            Lebenszyklus(new clsDokumentstatus { iDokumentstatusnr = nr, iDokumenttypnr = 3, iStatus_bezeichnungnr = 2, iReihenfolge = 10, bFolgestatus_durch_anderen_verantwortlichen = false, bDokumentbearbeitung_moeglich = true, iErledigung_ab = 0, bAktiv = true },
                s => new clsDokumentstatus { iDokumentstatusnr = s.iDokumentstatusnr }, "dokumentstatusnr", s => s.iDokumentstatusnr.Value,
                s =>
                {
                    Assert.Equal(3, s.iDokumenttypnr.Value);
                    Assert.Equal(10, s.iReihenfolge.Value);
                    Assert.True(s.bDokumentbearbeitung_moeglich.Value);
                    Assert.True(s.iMandantnr.IsNull);
                },
                s => s.iReihenfolge = 20,
                s => Assert.Equal(20, s.iReihenfolge.Value));
        }

        [Fact]
        public void Dokument_status()
        {
            string id = "TEST" + Datenbank.NeueNr();
            var neu = new clsDokument_status { sDokumenitid = id, iStatus_bezeichnungnr = 1, sBezeichnung = "In Bearbeitung", sReihenfolge = "1", bAktiv = true };
            Lebenszyklus(neu,
                s => new clsDokument_status { iDokument_statusnr = s.iDokument_statusnr }, "dokument_statusnr", s => s.iDokument_statusnr.Value,
                s =>
                {
                    // The reread object must carry the number that Insert gave neu; sDokumenitid
                    // is only an ordinary column here.
                    Assert.Equal(neu.iDokument_statusnr.Value, s.iDokument_statusnr.Value);
                    Assert.Equal(id, s.sDokumenitid.Value);
                    Assert.Equal("In Bearbeitung", s.sBezeichnung.Value);
                    Assert.True(s.iErledigung_ab.IsNull);
                },
                s => s.sBezeichnung = "Erledigt",
                s => Assert.Equal("Erledigt", s.sBezeichnung.Value));
        }

        [Fact]
        public void Key_tabelle()
        {
            var neu = new clsKey_tabelle { sBeschreibung = "Test" + Datenbank.NeueNr(), iKey_wert = 5, bAktiv = true };
            Lebenszyklus(neu,
                k => new clsKey_tabelle { iKeynr = k.iKeynr }, "keynr", k => k.iKeynr.Value,
                k =>
                {
                    Assert.Equal(neu.sBeschreibung.Value, k.sBeschreibung.Value);
                    Assert.Equal(5, k.iKey_wert.Value);
                    Assert.True(k.iMandantnr.IsNull);
                },
                k => k.iKey_wert = 6,
                k => Assert.Equal(6, k.iKey_wert.Value));
        }

        [Fact]
        public void Mitarbeiter()
        {
            int nr = Datenbank.NeueNr();
            Lebenszyklus(new clsMitarbeiter { iMitarbeiternr = nr, sVorname = "Hans", sName = "Muster", sTgnummer = "TG" + nr, iFuermandant = 1, bShowtip = false, iPartnernr = 0 },
                m => new clsMitarbeiter { iMitarbeiternr = m.iMitarbeiternr }, "mitarbeiternr", m => m.iMitarbeiternr.Value,
                m =>
                {
                    Assert.Equal("Hans", m.sVorname.Value);
                    Assert.Equal("TG" + nr, m.sTgnummer.Value);
                    Assert.True(m.sEmail.IsNull);
                },
                m => m.sName = "Meier",
                m => Assert.Equal("Meier", m.sName.Value));
        }

        [Fact]
        public void Partner()
        {
            int nr = Datenbank.NeueNr();
            Lebenszyklus(new clsPartner { iNRPAR00 = nr, sBKPAR00 = "Muster AG", bSaldiert = false, bCDVSA00 = false, iNRNAT01 = 756, daGebGruendDat = new DateTime(1990, 5, 1), bIsPerson = false },
                p => new clsPartner { iNRPAR00 = p.iNRPAR00 }, "NRPAR00", p => p.iNRPAR00.Value,
                p =>
                {
                    Assert.Equal("Muster AG", p.sBKPAR00.Value);
                    Assert.False(p.bSaldiert.Value);
                    Assert.True(p.sTXADZ011.IsNull);
                },
                p => p.sBKPAR00 = "Muster GmbH",
                p =>
                {
                    Assert.Equal("Muster GmbH", p.sBKPAR00.Value);
                    // These columns were not changed, so they must come through the Update
                    // unchanged.
                    Assert.Equal((756, new DateTime(1990, 5, 1), false), (p.iNRNAT01.Value, p.daGebGruendDat.Value, p.bIsPerson.Value));
                });
        }

        [Fact]
        public void MyKey_Tabelle_get_dbkey_zaehlt_hoch()
        {
            string tabelle = "Test" + Datenbank.NeueNr();
            var keys = new clsMyKey_Tabelle { connectionstring = Datenbank.Connectionstring };
            // A fresh table name starts at "1", and a second, new object gives "2", so the counter
            // lives in the database, not in the object.
            Assert.Equal("1", keys.get_dbkey(tabelle));
            Assert.Equal("2", new clsMyKey_Tabelle { connectionstring = Datenbank.Connectionstring }.get_dbkey(tabelle));

            // Über die geöffnete Verbindung eines Providers: sie bleibt für die nächste Klasse offen.
            var cp = Datenbank.Provider();
            // Offen asserts the whole expression. The && skips the Insert when the third key is
            // not "3", and that fails the test as well.
            Datenbank.Offen(cp, () => new clsMyKey_Tabelle { cpMainConnectionProvider = cp }.get_dbkey(tabelle) == "3"
                && new clsKey_tabelle { sBeschreibung = tabelle + "b", iKey_wert = 1, bAktiv = true, cpMainConnectionProvider = cp }.Insert());
        }
    }
}
