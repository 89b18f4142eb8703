-- EDOKA: the database of the record classes (edoka_dms) and of EDOKA_DB, in its plainest working form.
-- Written for MariaDB with sql_mode MSSQL, which stands in for SQL Server here (see stubs/mariadb.sh).
DELIMITER //

-- Tabellen der Datenbankklassen (edoka_dms) und ihre Prozeduren pr_<tabelle>_Insert|Update|Delete|SelectOne|SelectAll

CREATE TABLE dokument (
  dokumentid VARCHAR(22) NOT NULL,
  mitarbeiternr INT,
  mitarbeiternr1 INT,
  nrpar00 INT,
  dokumentidn VARCHAR(20),
  dokumentname VARCHAR(255),
  ersteller INT,
  erstellerteam INT,
  erstelltam DATETIME,
  mutierer INT,
  mutierertieam INT,
  mutiertam DATETIME,
  speicherort VARCHAR(255),
  gesperrt TINYINT(1),
  gesperrt_durch INT,
  gesperrtam DATETIME,
  bezeichnung VARCHAR(255),
  bemerkung VARCHAR(255),
  auserstuebernahme TINYINT(1),
  dokumenttypnr INT,
  unvollstaendig TINYINT(1),
  bemerkunguvm VARCHAR(255),
  bereit_zur_archivierung TINYINT(1),
  ausgangsarchiviert TINYINT(1),
  datum_ausgangsarchivierung DATETIME,
  ma_ausgangsarchivierung INT,
  zu_retournieren TINYINT(1),
  eingangsarchiviert TINYINT(1),
  datum_eingangsarchivierung DATETIME,
  ma_eingangsarchivierung INT,
  status_edoka_batch_ausgang INT,
  status_edoka_batch_eingang INT,
  loeschgrund VARCHAR(255),
  coldstatus INT,
  versandadresse VARCHAR(1024),
  barcodenr INT,
  colddokumentid VARCHAR(255),
  amsdokument TINYINT(1),
  verantwortlich INT,
  zustaendiger INT,
  unterschriftlinks INT,
  unterschriftrechts INT,
  postzustellung INT,
  aktiv TINYINT(1),
  statusnr INT,
  zustaendig_kube TINYINT(1),
  zustelladresse VARCHAR(255),
  vertraulich TINYINT(1),
  erstellungsdatum DATETIME,
  archivierungsdatum DATETIME,
  termin DATETIME,
  mutiererteam INT,
  anredezustelladresse VARCHAR(255),
  dokdurchkubeweitergegeben INT,
  bck INT,
  bearbeitungszeit_in_minuten INT,
  monierung_in_tagen INT,
  aufbewahrung_elektronisch INT,
  aufbewahrung_phaysisch INT,
  in_edoka_datenbank INT,
  bearbeitung_nach_abschluss INT,
  coldfolder VARCHAR(255),
  coldschema VARCHAR(255),
  erinnerungam DATETIME,
  FANummer1 VARCHAR(128),
  FANummer2 VARCHAR(128),
  fapartnerwechsel TINYINT(1),
  FAStatuswechsel TINYINT(1),
  FAVerantwortlicherwechsel TINYINT(1),
  BedRDokumentid VARCHAR(22),
  BedRRetourniert TINYINT(1),
  BRVernichtungnachTagen INT,
  officedokumentgeloescht TINYINT(1),
  fanummer3 VARCHAR(128),
  vvnr VARCHAR(25),
  AnzeigeStatus INT,
  bl_scan TINYINT(1),
  bldossier TINYINT(1),
  PRIMARY KEY (dokumentid)
)//

CREATE PROCEDURE pr_dokument_Insert(IN sdokumentid VARCHAR(22), IN imitarbeiternr INT, IN imitarbeiternr1 INT, IN inrpar00 INT, IN sdokumentidn VARCHAR(20), IN sdokumentname VARCHAR(255), IN iersteller INT, IN ierstellerteam INT, IN daerstelltam DATETIME, IN imutierer INT, IN imutierertieam INT, IN damutiertam DATETIME, IN sspeicherort VARCHAR(255), IN bgesperrt TINYINT(1), IN igesperrt_durch INT, IN dagesperrtam DATETIME, IN sbezeichnung VARCHAR(255), IN sbemerkung VARCHAR(255), IN bauserstuebernahme TINYINT(1), IN idokumenttypnr INT, IN bunvollstaendig TINYINT(1), IN sbemerkunguvm VARCHAR(255), IN bbereit_zur_archivierung TINYINT(1), IN bausgangsarchiviert TINYINT(1), IN dadatum_ausgangsarchivierung DATETIME, IN ima_ausgangsarchivierung INT, IN bzu_retournieren TINYINT(1), IN beingangsarchiviert TINYINT(1), IN dadatum_eingangsarchivierung DATETIME, IN ima_eingangsarchivierung INT, IN istatus_edoka_batch_ausgang INT, IN istatus_edoka_batch_eingang INT, IN sloeschgrund VARCHAR(255), IN icoldstatus INT, IN sversandadresse VARCHAR(1024), IN ibarcodenr INT, IN scolddokumentid VARCHAR(255), IN bamsdokument TINYINT(1), IN iverantwortlich INT, IN izustaendiger INT, IN iunterschriftlinks INT, IN iunterschriftrechts INT, IN ipostzustellung INT, IN baktiv TINYINT(1), IN istatusnr INT, IN bzustaendig_kube TINYINT(1), IN szustelladresse VARCHAR(255), IN bvertraulich TINYINT(1), IN daerstellungsdatum DATETIME, IN daarchivierungsdatum DATETIME, IN datermin DATETIME, IN imutiererteam INT, IN sanredezustelladresse VARCHAR(255), IN idokdurchkubeweitergegeben INT, IN ibck INT, IN ibearbeitungszeit_in_minuten INT, IN imonierung_in_tagen INT, IN iaufbewahrung_elektronisch INT, IN iaufbewahrung_phaysisch INT, IN iin_edoka_datenbank INT, IN ibearbeitung_nach_abschluss INT, IN scoldfolder VARCHAR(255), IN scoldschema VARCHAR(255), IN daerinnerungam DATETIME, IN sFANummer1 VARCHAR(128), IN sFANummer2 VARCHAR(128), IN bfapartnerwechsel TINYINT(1), IN bFAStatuswechsel TINYINT(1), IN bFAVerantwortlicherwechsel TINYINT(1), IN sBedRDokumentid VARCHAR(22), IN bBedRRetourniert TINYINT(1), IN iBRVernichtungnachTagen INT, IN bofficedokumentgeloescht TINYINT(1), IN sfanummer3 VARCHAR(128), IN svvnr VARCHAR(25), IN iAnzeigeStatus INT, IN bbl_scan TINYINT(1), IN bbldossier TINYINT(1), OUT iErrorCode INT)
BEGIN
  INSERT INTO dokument (dokumentid, mitarbeiternr, mitarbeiternr1, nrpar00, dokumentidn, dokumentname, ersteller, erstellerteam, erstelltam, mutierer, mutierertieam, mutiertam, speicherort, gesperrt, gesperrt_durch, gesperrtam, bezeichnung, bemerkung, auserstuebernahme, dokumenttypnr, unvollstaendig, bemerkunguvm, bereit_zur_archivierung, ausgangsarchiviert, datum_ausgangsarchivierung, ma_ausgangsarchivierung, zu_retournieren, eingangsarchiviert, datum_eingangsarchivierung, ma_eingangsarchivierung, status_edoka_batch_ausgang, status_edoka_batch_eingang, loeschgrund, coldstatus, versandadresse, barcodenr, colddokumentid, amsdokument, verantwortlich, zustaendiger, unterschriftlinks, unterschriftrechts, postzustellung, aktiv, statusnr, zustaendig_kube, zustelladresse, vertraulich, erstellungsdatum, archivierungsdatum, termin, mutiererteam, anredezustelladresse, dokdurchkubeweitergegeben, bck, bearbeitungszeit_in_minuten, monierung_in_tagen, aufbewahrung_elektronisch, aufbewahrung_phaysisch, in_edoka_datenbank, bearbeitung_nach_abschluss, coldfolder, coldschema, erinnerungam, FANummer1, FANummer2, fapartnerwechsel, FAStatuswechsel, FAVerantwortlicherwechsel, BedRDokumentid, BedRRetourniert, BRVernichtungnachTagen, officedokumentgeloescht, fanummer3, vvnr, AnzeigeStatus, bl_scan, bldossier)
  VALUES (sdokumentid, imitarbeiternr, imitarbeiternr1, inrpar00, sdokumentidn, sdokumentname, iersteller, ierstellerteam, daerstelltam, imutierer, imutierertieam, damutiertam, sspeicherort, bgesperrt, igesperrt_durch, dagesperrtam, sbezeichnung, sbemerkung, bauserstuebernahme, idokumenttypnr, bunvollstaendig, sbemerkunguvm, bbereit_zur_archivierung, bausgangsarchiviert, dadatum_ausgangsarchivierung, ima_ausgangsarchivierung, bzu_retournieren, beingangsarchiviert, dadatum_eingangsarchivierung, ima_eingangsarchivierung, istatus_edoka_batch_ausgang, istatus_edoka_batch_eingang, sloeschgrund, icoldstatus, sversandadresse, ibarcodenr, scolddokumentid, bamsdokument, iverantwortlich, izustaendiger, iunterschriftlinks, iunterschriftrechts, ipostzustellung, baktiv, istatusnr, bzustaendig_kube, szustelladresse, bvertraulich, daerstellungsdatum, daarchivierungsdatum, datermin, imutiererteam, sanredezustelladresse, idokdurchkubeweitergegeben, ibck, ibearbeitungszeit_in_minuten, imonierung_in_tagen, iaufbewahrung_elektronisch, iaufbewahrung_phaysisch, iin_edoka_datenbank, ibearbeitung_nach_abschluss, scoldfolder, scoldschema, daerinnerungam, sFANummer1, sFANummer2, bfapartnerwechsel, bFAStatuswechsel, bFAVerantwortlicherwechsel, sBedRDokumentid, bBedRRetourniert, iBRVernichtungnachTagen, bofficedokumentgeloescht, sfanummer3, svvnr, iAnzeigeStatus, bbl_scan, bbldossier);
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_dokument_Update(IN sdokumentid VARCHAR(22), IN imitarbeiternr INT, IN imitarbeiternr1 INT, IN inrpar00 INT, IN sdokumentidn VARCHAR(20), IN sdokumentname VARCHAR(255), IN iersteller INT, IN ierstellerteam INT, IN daerstelltam DATETIME, IN imutierer INT, IN imutierertieam INT, IN damutiertam DATETIME, IN sspeicherort VARCHAR(255), IN bgesperrt TINYINT(1), IN igesperrt_durch INT, IN dagesperrtam DATETIME, IN sbezeichnung VARCHAR(255), IN sbemerkung VARCHAR(255), IN bauserstuebernahme TINYINT(1), IN idokumenttypnr INT, IN bunvollstaendig TINYINT(1), IN sbemerkunguvm VARCHAR(255), IN bbereit_zur_archivierung TINYINT(1), IN bausgangsarchiviert TINYINT(1), IN dadatum_ausgangsarchivierung DATETIME, IN ima_ausgangsarchivierung INT, IN bzu_retournieren TINYINT(1), IN beingangsarchiviert TINYINT(1), IN dadatum_eingangsarchivierung DATETIME, IN ima_eingangsarchivierung INT, IN istatus_edoka_batch_ausgang INT, IN istatus_edoka_batch_eingang INT, IN sloeschgrund VARCHAR(255), IN icoldstatus INT, IN sversandadresse VARCHAR(1024), IN ibarcodenr INT, IN scolddokumentid VARCHAR(255), IN bamsdokument TINYINT(1), IN iverantwortlich INT, IN izustaendiger INT, IN iunterschriftlinks INT, IN iunterschriftrechts INT, IN ipostzustellung INT, IN baktiv TINYINT(1), IN istatusnr INT, IN bzustaendig_kube TINYINT(1), IN szustelladresse VARCHAR(255), IN bvertraulich TINYINT(1), IN daerstellungsdatum DATETIME, IN daarchivierungsdatum DATETIME, IN datermin DATETIME, IN imutiererteam INT, IN sanredezustelladresse VARCHAR(255), IN idokdurchkubeweitergegeben INT, IN ibck INT, IN ibearbeitungszeit_in_minuten INT, IN imonierung_in_tagen INT, IN iaufbewahrung_elektronisch INT, IN iaufbewahrung_phaysisch INT, IN iin_edoka_datenbank INT, IN ibearbeitung_nach_abschluss INT, IN scoldfolder VARCHAR(255), IN scoldschema VARCHAR(255), IN daerinnerungam DATETIME, IN sFANummer1 VARCHAR(128), IN sFANummer2 VARCHAR(128), IN bfapartnerwechsel TINYINT(1), IN bFAStatuswechsel TINYINT(1), IN bFAVerantwortlicherwechsel TINYINT(1), IN sBedRDokumentid VARCHAR(22), IN bBedRRetourniert TINYINT(1), IN iBRVernichtungnachTagen INT, IN bofficedokumentgeloescht TINYINT(1), IN sfanummer3 VARCHAR(128), IN svvnr VARCHAR(25), IN iAnzeigeStatus INT, IN bbl_scan TINYINT(1), IN bbldossier TINYINT(1), OUT iErrorCode INT)
BEGIN
  UPDATE dokument SET mitarbeiternr = imitarbeiternr, mitarbeiternr1 = imitarbeiternr1, nrpar00 = inrpar00, dokumentidn = sdokumentidn, dokumentname = sdokumentname, ersteller = iersteller, erstellerteam = ierstellerteam, erstelltam = daerstelltam, mutierer = imutierer, mutierertieam = imutierertieam, mutiertam = damutiertam, speicherort = sspeicherort, gesperrt = bgesperrt, gesperrt_durch = igesperrt_durch, gesperrtam = dagesperrtam, bezeichnung = sbezeichnung, bemerkung = sbemerkung, auserstuebernahme = bauserstuebernahme, dokumenttypnr = idokumenttypnr, unvollstaendig = bunvollstaendig, bemerkunguvm = sbemerkunguvm, bereit_zur_archivierung = bbereit_zur_archivierung, ausgangsarchiviert = bausgangsarchiviert, datum_ausgangsarchivierung = dadatum_ausgangsarchivierung, ma_ausgangsarchivierung = ima_ausgangsarchivierung, zu_retournieren = bzu_retournieren, eingangsarchiviert = beingangsarchiviert, datum_eingangsarchivierung = dadatum_eingangsarchivierung, ma_eingangsarchivierung = ima_eingangsarchivierung, status_edoka_batch_ausgang = istatus_edoka_batch_ausgang, status_edoka_batch_eingang = istatus_edoka_batch_eingang, loeschgrund = sloeschgrund, coldstatus = icoldstatus, versandadresse = sversandadresse, barcodenr = ibarcodenr, colddokumentid = scolddokumentid, amsdokument = bamsdokument, verantwortlich = iverantwortlich, zustaendiger = izustaendiger, unterschriftlinks = iunterschriftlinks, unterschriftrechts = iunterschriftrechts, postzustellung = ipostzustellung, aktiv = baktiv, statusnr = istatusnr, zustaendig_kube = bzustaendig_kube, zustelladresse = szustelladresse, vertraulich = bvertraulich, erstellungsdatum = daerstellungsdatum, archivierungsdatum = daarchivierungsdatum, termin = datermin, mutiererteam = imutiererteam, anredezustelladresse = sanredezustelladresse, dokdurchkubeweitergegeben = idokdurchkubeweitergegeben, bck = ibck, bearbeitungszeit_in_minuten = ibearbeitungszeit_in_minuten, monierung_in_tagen = imonierung_in_tagen, aufbewahrung_elektronisch = iaufbewahrung_elektronisch, aufbewahrung_phaysisch = iaufbewahrung_phaysisch, in_edoka_datenbank = iin_edoka_datenbank, bearbeitung_nach_abschluss = ibearbeitung_nach_abschluss, coldfolder = scoldfolder, coldschema = scoldschema, erinnerungam = daerinnerungam, FANummer1 = sFANummer1, FANummer2 = sFANummer2, fapartnerwechsel = bfapartnerwechsel, FAStatuswechsel = bFAStatuswechsel, FAVerantwortlicherwechsel = bFAVerantwortlicherwechsel, BedRDokumentid = sBedRDokumentid, BedRRetourniert = bBedRRetourniert, BRVernichtungnachTagen = iBRVernichtungnachTagen, officedokumentgeloescht = bofficedokumentgeloescht, fanummer3 = sfanummer3, vvnr = svvnr, AnzeigeStatus = iAnzeigeStatus, bl_scan = bbl_scan, bldossier = bbldossier
  WHERE dokumentid = sdokumentid;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_dokument_Delete(IN sdokumentid VARCHAR(22), OUT iErrorCode INT)
BEGIN
  DELETE FROM dokument WHERE dokumentid = sdokumentid;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_dokument_SelectOne(IN sdokumentid VARCHAR(22), OUT iErrorCode INT)
BEGIN
  SELECT * FROM dokument WHERE dokumentid = sdokumentid;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_dokument_SelectAll(OUT iErrorCode INT)
BEGIN
  SELECT * FROM dokument;
  SET iErrorCode = 0;
END//

CREATE TABLE dokumentstatus (
  dokumentstatusnr INT NOT NULL,
  dokumenttypnr INT,
  statustypnr INT,
  status_bezeichnungnr INT,
  reihenfolge INT NOT NULL,
  folgestatus_durch_anderen_verantwortlichen TINYINT(1) NOT NULL,
  dokumentbearbeitung_moeglich TINYINT(1) NOT NULL,
  erledigung_ab INT NOT NULL,
  dokument_ausgangsarchivieren TINYINT(1),
  dokument_bearbeitung_abgeschlossen TINYINT(1),
  mandantnr INT,
  aktiv TINYINT(1),
  erstellt_am DATETIME,
  mutiert_am DATETIME,
  mutierer INT,
  statustyp INT,
  PRIMARY KEY (dokumentstatusnr)
)//

CREATE PROCEDURE pr_dokumentstatus_Insert(IN idokumentstatusnr INT, IN idokumenttypnr INT, IN istatustypnr INT, IN istatus_bezeichnungnr INT, IN ireihenfolge INT, IN bfolgestatus_durch_anderen_verantwortlichen TINYINT(1), IN bdokumentbearbeitung_moeglich TINYINT(1), IN ierledigung_ab INT, IN bdokument_ausgangsarchivieren TINYINT(1), IN bdokument_bearbeitung_abgeschlossen TINYINT(1), IN imandantnr INT, IN baktiv TINYINT(1), IN daerstellt_am DATETIME, IN damutiert_am DATETIME, IN imutierer INT, IN istatustyp INT, OUT iErrorCode INT)
BEGIN
  INSERT INTO dokumentstatus (dokumentstatusnr, dokumenttypnr, statustypnr, status_bezeichnungnr, reihenfolge, folgestatus_durch_anderen_verantwortlichen, dokumentbearbeitung_moeglich, erledigung_ab, dokument_ausgangsarchivieren, dokument_bearbeitung_abgeschlossen, mandantnr, aktiv, erstellt_am, mutiert_am, mutierer, statustyp)
  VALUES (idokumentstatusnr, idokumenttypnr, istatustypnr, istatus_bezeichnungnr, ireihenfolge, bfolgestatus_durch_anderen_verantwortlichen, bdokumentbearbeitung_moeglich, ierledigung_ab, bdokument_ausgangsarchivieren, bdokument_bearbeitung_abgeschlossen, imandantnr, baktiv, daerstellt_am, damutiert_am, imutierer, istatustyp);
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_dokumentstatus_Update(IN idokumentstatusnr INT, IN idokumenttypnr INT, IN istatustypnr INT, IN istatus_bezeichnungnr INT, IN ireihenfolge INT, IN bfolgestatus_durch_anderen_verantwortlichen TINYINT(1), IN bdokumentbearbeitung_moeglich TINYINT(1), IN ierledigung_ab INT, IN bdokument_ausgangsarchivieren TINYINT(1), IN bdokument_bearbeitung_abgeschlossen TINYINT(1), IN imandantnr INT, IN baktiv TINYINT(1), IN daerstellt_am DATETIME, IN damutiert_am DATETIME, IN imutierer INT, IN istatustyp INT, OUT iErrorCode INT)
BEGIN
  UPDATE dokumentstatus SET dokumenttypnr = idokumenttypnr, statustypnr = istatustypnr, status_bezeichnungnr = istatus_bezeichnungnr, reihenfolge = ireihenfolge, folgestatus_durch_anderen_verantwortlichen = bfolgestatus_durch_anderen_verantwortlichen, dokumentbearbeitung_moeglich = bdokumentbearbeitung_moeglich, erledigung_ab = ierledigung_ab, dokument_ausgangsarchivieren = bdokument_ausgangsarchivieren, dokument_bearbeitung_abgeschlossen = bdokument_bearbeitung_abgeschlossen, mandantnr = imandantnr, aktiv = baktiv, erstellt_am = daerstellt_am, mutiert_am = damutiert_am, mutierer = imutierer, statustyp = istatustyp
  WHERE dokumentstatusnr = idokumentstatusnr;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_dokumentstatus_Delete(IN idokumentstatusnr INT, OUT iErrorCode INT)
BEGIN
  DELETE FROM dokumentstatus WHERE dokumentstatusnr = idokumentstatusnr;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_dokumentstatus_SelectOne(IN idokumentstatusnr INT, OUT iErrorCode INT)
BEGIN
  SELECT * FROM dokumentstatus WHERE dokumentstatusnr = idokumentstatusnr;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_dokumentstatus_SelectAll(OUT iErrorCode INT)
BEGIN
  SELECT * FROM dokumentstatus;
  SET iErrorCode = 0;
END//

CREATE TABLE dokument_status (
  dokument_statusnr INT NOT NULL AUTO_INCREMENT,
  dokumenitid VARCHAR(22),
  status_bezeichnungnr INT,
  bezeichnung VARCHAR(50),
  reihenfolge VARCHAR(50),
  folgestatus_durch_anderen_verantwortlichen TINYINT(1),
  dokument_bearbeitung_moeglich TINYINT(1),
  erledigung_ab INT,
  dokument_ausgangsarchivierung TINYINT(1),
  dokument_bearbeitung_abgeschlossen TINYINT(1),
  aktiv TINYINT(1),
  erstellt_am DATETIME,
  mutierer INT,
  PRIMARY KEY (dokument_statusnr)
)//

CREATE PROCEDURE pr_dokument_status_Insert(IN sdokumenitid VARCHAR(22), IN istatus_bezeichnungnr INT, IN sbezeichnung VARCHAR(50), IN sreihenfolge VARCHAR(50), IN bfolgestatus_durch_anderen_verantwortlichen TINYINT(1), IN bdokument_bearbeitung_moeglich TINYINT(1), IN ierledigung_ab INT, IN bdokument_ausgangsarchivierung TINYINT(1), IN bdokument_bearbeitung_abgeschlossen TINYINT(1), IN baktiv TINYINT(1), IN daerstellt_am DATETIME, IN imutierer INT, OUT idokument_statusnr INT, OUT iErrorCode INT)
BEGIN
  INSERT INTO dokument_status (dokumenitid, status_bezeichnungnr, bezeichnung, reihenfolge, folgestatus_durch_anderen_verantwortlichen, dokument_bearbeitung_moeglich, erledigung_ab, dokument_ausgangsarchivierung, dokument_bearbeitung_abgeschlossen, aktiv, erstellt_am, mutierer)
  VALUES (sdokumenitid, istatus_bezeichnungnr, sbezeichnung, sreihenfolge, bfolgestatus_durch_anderen_verantwortlichen, bdokument_bearbeitung_moeglich, ierledigung_ab, bdokument_ausgangsarchivierung, bdokument_bearbeitung_abgeschlossen, baktiv, daerstellt_am, imutierer);
  SET idokument_statusnr = LAST_INSERT_ID();
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_dokument_status_Update(IN idokument_statusnr INT, IN sdokumenitid VARCHAR(22), IN istatus_bezeichnungnr INT, IN sbezeichnung VARCHAR(50), IN sreihenfolge VARCHAR(50), IN bfolgestatus_durch_anderen_verantwortlichen TINYINT(1), IN bdokument_bearbeitung_moeglich TINYINT(1), IN ierledigung_ab INT, IN bdokument_ausgangsarchivierung TINYINT(1), IN bdokument_bearbeitung_abgeschlossen TINYINT(1), IN baktiv TINYINT(1), IN daerstellt_am DATETIME, IN imutierer INT, OUT iErrorCode INT)
BEGIN
  UPDATE dokument_status SET dokumenitid = sdokumenitid, status_bezeichnungnr = istatus_bezeichnungnr, bezeichnung = sbezeichnung, reihenfolge = sreihenfolge, folgestatus_durch_anderen_verantwortlichen = bfolgestatus_durch_anderen_verantwortlichen, dokument_bearbeitung_moeglich = bdokument_bearbeitung_moeglich, erledigung_ab = ierledigung_ab, dokument_ausgangsarchivierung = bdokument_ausgangsarchivierung, dokument_bearbeitung_abgeschlossen = bdokument_bearbeitung_abgeschlossen, aktiv = baktiv, erstellt_am = daerstellt_am, mutierer = imutierer
  WHERE dokument_statusnr = idokument_statusnr;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_dokument_status_Delete(IN idokument_statusnr INT, OUT iErrorCode INT)
BEGIN
  DELETE FROM dokument_status WHERE dokument_statusnr = idokument_statusnr;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_dokument_status_SelectOne(IN idokument_statusnr INT, OUT iErrorCode INT)
BEGIN
  SELECT * FROM dokument_status WHERE dokument_statusnr = idokument_statusnr;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_dokument_status_SelectAll(OUT iErrorCode INT)
BEGIN
  SELECT * FROM dokument_status;
  SET iErrorCode = 0;
END//

CREATE TABLE key_tabelle (
  keynr INT NOT NULL AUTO_INCREMENT,
  beschreibung VARCHAR(255) NOT NULL,
  key_wert INT NOT NULL,
  mandantnr INT,
  aktiv TINYINT(1),
  erstellt_am DATETIME,
  mutiert_am DATETIME,
  mutierer INT,
  PRIMARY KEY (keynr)
)//

CREATE PROCEDURE pr_key_tabelle_Insert(IN sbeschreibung VARCHAR(255), IN ikey_wert INT, IN imandantnr INT, IN baktiv TINYINT(1), IN daerstellt_am DATETIME, IN damutiert_am DATETIME, IN imutierer INT, OUT ikeynr INT, OUT iErrorCode INT)
BEGIN
  INSERT INTO key_tabelle (beschreibung, key_wert, mandantnr, aktiv, erstellt_am, mutiert_am, mutierer)
  VALUES (sbeschreibung, ikey_wert, imandantnr, baktiv, daerstellt_am, damutiert_am, imutierer);
  SET ikeynr = LAST_INSERT_ID();
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_key_tabelle_Update(IN ikeynr INT, IN sbeschreibung VARCHAR(255), IN ikey_wert INT, IN imandantnr INT, IN baktiv TINYINT(1), IN daerstellt_am DATETIME, IN damutiert_am DATETIME, IN imutierer INT, OUT iErrorCode INT)
BEGIN
  UPDATE key_tabelle SET beschreibung = sbeschreibung, key_wert = ikey_wert, mandantnr = imandantnr, aktiv = baktiv, erstellt_am = daerstellt_am, mutiert_am = damutiert_am, mutierer = imutierer
  WHERE keynr = ikeynr;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_key_tabelle_Delete(IN ikeynr INT, OUT iErrorCode INT)
BEGIN
  DELETE FROM key_tabelle WHERE keynr = ikeynr;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_key_tabelle_SelectOne(IN ikeynr INT, OUT iErrorCode INT)
BEGIN
  SELECT * FROM key_tabelle WHERE keynr = ikeynr;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_key_tabelle_SelectAll(OUT iErrorCode INT)
BEGIN
  SELECT * FROM key_tabelle;
  SET iErrorCode = 0;
END//

CREATE TABLE mitarbeiter (
  mitarbeiternr INT NOT NULL,
  vorname VARCHAR(50),
  name VARCHAR(50),
  kurzzeichen VARCHAR(10),
  anrede VARCHAR(50),
  tgnummer VARCHAR(50),
  email VARCHAR(50),
  fax VARCHAR(50),
  telefon VARCHAR(50),
  unterschrift_text VARCHAR(50),
  funktionnr INT,
  sprache INT,
  fuermandant INT NOT NULL,
  showtip TINYINT(1) NOT NULL,
  partnernr INT NOT NULL,
  mandantnr INT,
  aktiv TINYINT(1),
  erstellt_am DATETIME,
  mutiert_am DATETIME,
  mutierer INT,
  Mailempfang TINYINT(1),
  EdokaMesasge TINYINT(1),
  funktion VARCHAR(255),
  MailDirektVersenden TINYINT(1),
  Rang VARCHAR(255),
  MailDokumentrueckgang TINYINT(1),
  klassifizierung INT,
  edoka_mail TINYINT(1),
  journalisierung TINYINT(1),
  GebMeldung TINYINT(1),
  Mail_1 VARCHAR(50),
  validto DATETIME,
  PRIMARY KEY (mitarbeiternr)
)//

CREATE PROCEDURE pr_mitarbeiter_Insert(IN imitarbeiternr INT, IN svorname VARCHAR(50), IN sname VARCHAR(50), IN skurzzeichen VARCHAR(10), IN sanrede VARCHAR(50), IN stgnummer VARCHAR(50), IN semail VARCHAR(50), IN sfax VARCHAR(50), IN stelefon VARCHAR(50), IN sunterschrift_text VARCHAR(50), IN ifunktionnr INT, IN isprache INT, IN ifuermandant INT, IN bshowtip TINYINT(1), IN ipartnernr INT, IN imandantnr INT, IN baktiv TINYINT(1), IN daerstellt_am DATETIME, IN damutiert_am DATETIME, IN imutierer INT, IN bMailempfang TINYINT(1), IN bEdokaMesasge TINYINT(1), IN sfunktion VARCHAR(255), IN bMailDirektVersenden TINYINT(1), IN sRang VARCHAR(255), IN bMailDokumentrueckgang TINYINT(1), IN iklassifizierung INT, IN bedoka_mail TINYINT(1), IN bjournalisierung TINYINT(1), IN bGebMeldung TINYINT(1), IN sMail_1 VARCHAR(50), IN davalidto DATETIME, OUT iErrorCode INT)
BEGIN
  INSERT INTO mitarbeiter (mitarbeiternr, vorname, name, kurzzeichen, anrede, tgnummer, email, fax, telefon, unterschrift_text, funktionnr, sprache, fuermandant, showtip, partnernr, mandantnr, aktiv, erstellt_am, mutiert_am, mutierer, Mailempfang, EdokaMesasge, funktion, MailDirektVersenden, Rang, MailDokumentrueckgang, klassifizierung, edoka_mail, journalisierung, GebMeldung, Mail_1, validto)
  VALUES (imitarbeiternr, svorname, sname, skurzzeichen, sanrede, stgnummer, semail, sfax, stelefon, sunterschrift_text, ifunktionnr, isprache, ifuermandant, bshowtip, ipartnernr, imandantnr, baktiv, daerstellt_am, damutiert_am, imutierer, bMailempfang, bEdokaMesasge, sfunktion, bMailDirektVersenden, sRang, bMailDokumentrueckgang, iklassifizierung, bedoka_mail, bjournalisierung, bGebMeldung, sMail_1, davalidto);
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_mitarbeiter_Update(IN imitarbeiternr INT, IN svorname VARCHAR(50), IN sname VARCHAR(50), IN skurzzeichen VARCHAR(10), IN sanrede VARCHAR(50), IN stgnummer VARCHAR(50), IN semail VARCHAR(50), IN sfax VARCHAR(50), IN stelefon VARCHAR(50), IN sunterschrift_text VARCHAR(50), IN ifunktionnr INT, IN isprache INT, IN ifuermandant INT, IN bshowtip TINYINT(1), IN ipartnernr INT, IN imandantnr INT, IN baktiv TINYINT(1), IN daerstellt_am DATETIME, IN damutiert_am DATETIME, IN imutierer INT, IN bMailempfang TINYINT(1), IN bEdokaMesasge TINYINT(1), IN sfunktion VARCHAR(255), IN bMailDirektVersenden TINYINT(1), IN sRang VARCHAR(255), IN bMailDokumentrueckgang TINYINT(1), IN iklassifizierung INT, IN bedoka_mail TINYINT(1), IN bjournalisierung TINYINT(1), IN bGebMeldung TINYINT(1), IN sMail_1 VARCHAR(50), IN davalidto DATETIME, OUT iErrorCode INT)
BEGIN
  UPDATE mitarbeiter SET vorname = svorname, name = sname, kurzzeichen = skurzzeichen, anrede = sanrede, tgnummer = stgnummer, email = semail, fax = sfax, telefon = stelefon, unterschrift_text = sunterschrift_text, funktionnr = ifunktionnr, sprache = isprache, fuermandant = ifuermandant, showtip = bshowtip, partnernr = ipartnernr, mandantnr = imandantnr, aktiv = baktiv, erstellt_am = daerstellt_am, mutiert_am = damutiert_am, mutierer = imutierer, Mailempfang = bMailempfang, EdokaMesasge = bEdokaMesasge, funktion = sfunktion, MailDirektVersenden = bMailDirektVersenden, Rang = sRang, MailDokumentrueckgang = bMailDokumentrueckgang, klassifizierung = iklassifizierung, edoka_mail = bedoka_mail, journalisierung = bjournalisierung, GebMeldung = bGebMeldung, Mail_1 = sMail_1, validto = davalidto
  WHERE mitarbeiternr = imitarbeiternr;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_mitarbeiter_Delete(IN imitarbeiternr INT, OUT iErrorCode INT)
BEGIN
  DELETE FROM mitarbeiter WHERE mitarbeiternr = imitarbeiternr;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_mitarbeiter_SelectOne(IN imitarbeiternr INT, OUT iErrorCode INT)
BEGIN
  SELECT * FROM mitarbeiter WHERE mitarbeiternr = imitarbeiternr;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_mitarbeiter_SelectAll(OUT iErrorCode INT)
BEGIN
  SELECT * FROM mitarbeiter;
  SET iErrorCode = 0;
END//

CREATE TABLE partner (
  NRPAR00 INT NOT NULL,
  IDMSG00 VARCHAR(8),
  DMMSG00 VARCHAR(50),
  ZTMSG00 VARCHAR(12),
  BEPGM00 VARCHAR(8),
  CDBNK00 VARCHAR(8),
  BKPAR00 VARCHAR(255),
  NRFOG012 INT,
  BEBAN012 VARCHAR(150),
  NRFOG022 VARCHAR(35),
  BEBAN022 VARCHAR(150),
  TXADZ012 VARCHAR(255),
  TXADZ022 VARCHAR(255),
  TXADZ032 VARCHAR(255),
  TXADZ042 VARCHAR(255),
  TXADZ052 VARCHAR(255),
  TXADZ062 VARCHAR(255),
  TXADZ072 VARCHAR(255),
  NRPARAD VARCHAR(50),
  NRADR00 VARCHAR(50),
  NRFOG011 VARCHAR(50),
  BEBAN011 VARCHAR(150),
  NRFOG21 VARCHAR(4),
  BEBAN21 VARCHAR(150),
  TXADZ011 VARCHAR(255),
  TXADZ021 VARCHAR(255),
  TXADZ031 VARCHAR(255),
  TXADZ041 VARCHAR(255),
  TXADZ051 VARCHAR(255),
  TXADZ061 VARCHAR(255),
  TXADZ071 VARCHAR(255),
  CDBAL00 VARCHAR(1),
  CDVIG00 VARCHAR(1),
  SAVRS00 VARCHAR(1),
  TSMUT00 VARCHAR(26),
  VDMUTER VARCHAR(8),
  TXRes00 VARCHAR(50),
  Saldiert TINYINT(1) NOT NULL,
  AZEPL00 INT,
  CDVSA00 TINYINT(1) NOT NULL,
  validto DATETIME,
  NRDOM00 INT,
  NRNAT01 INT,
  GebGruendDat DATETIME,
  CDNOG01 VARCHAR(255),
  CDPAW00 VARCHAR(255),
  NRBEU01 INT,
  NRBEU02 INT,
  Kurzname_Stamm VARCHAR(255),
  IsPerson TINYINT(1),
  boersenkotiert TINYINT(1),
  legal_form_id INT,
  sector_id INT,
  rate_intl_id INT,
  rate_intl_date DATETIME,
  name_formated LONGTEXT,
  PRIMARY KEY (NRPAR00)
)//

CREATE PROCEDURE pr_Partner_Insert(IN sIDMSG00 VARCHAR(8), IN sDMMSG00 VARCHAR(50), IN sZTMSG00 VARCHAR(12), IN sBEPGM00 VARCHAR(8), IN sCDBNK00 VARCHAR(8), IN iNRPAR00 INT, IN sBKPAR00 VARCHAR(255), IN iNRFOG012 INT, IN sBEBAN012 VARCHAR(150), IN sNRFOG022 VARCHAR(35), IN sBEBAN022 VARCHAR(150), IN sTXADZ012 VARCHAR(255), IN sTXADZ022 VARCHAR(255), IN sTXADZ032 VARCHAR(255), IN sTXADZ042 VARCHAR(255), IN sTXADZ052 VARCHAR(255), IN sTXADZ062 VARCHAR(255), IN sTXADZ072 VARCHAR(255), IN sNRPARAD VARCHAR(50), IN sNRADR00 VARCHAR(50), IN sNRFOG011 VARCHAR(50), IN sBEBAN011 VARCHAR(150), IN sNRFOG21 VARCHAR(4), IN sBEBAN21 VARCHAR(150), IN sTXADZ011 VARCHAR(255), IN sTXADZ021 VARCHAR(255), IN sTXADZ031 VARCHAR(255), IN sTXADZ041 VARCHAR(255), IN sTXADZ051 VARCHAR(255), IN sTXADZ061 VARCHAR(255), IN sTXADZ071 VARCHAR(255), IN sCDBAL00 VARCHAR(1), IN sCDVIG00 VARCHAR(1), IN sSAVRS00 VARCHAR(1), IN sTSMUT00 VARCHAR(26), IN sVDMUTER VARCHAR(8), IN sTXRes00 VARCHAR(50), IN bSaldiert TINYINT(1), IN iAZEPL00 INT, IN bCDVSA00 TINYINT(1), IN davalidto DATETIME, IN iNRDOM00 INT, IN iNRNAT01 INT, IN daGebGruendDat DATETIME, IN sCDNOG01 VARCHAR(255), IN sCDPAW00 VARCHAR(255), IN iNRBEU01 INT, IN iNRBEU02 INT, IN sKurzname_Stamm VARCHAR(255), IN bIsPerson TINYINT(1), IN bboersenkotiert TINYINT(1), IN ilegal_form_id INT, IN isector_id INT, IN irate_intl_id INT, IN darate_intl_date DATETIME, IN sname_formated LONGTEXT, OUT iErrorCode INT)
BEGIN
  INSERT INTO partner (IDMSG00, DMMSG00, ZTMSG00, BEPGM00, CDBNK00, NRPAR00, BKPAR00, NRFOG012, BEBAN012, NRFOG022, BEBAN022, TXADZ012, TXADZ022, TXADZ032, TXADZ042, TXADZ052, TXADZ062, TXADZ072, NRPARAD, NRADR00, NRFOG011, BEBAN011, NRFOG21, BEBAN21, TXADZ011, TXADZ021, TXADZ031, TXADZ041, TXADZ051, TXADZ061, TXADZ071, CDBAL00, CDVIG00, SAVRS00, TSMUT00, VDMUTER, TXRes00, Saldiert, AZEPL00, CDVSA00, validto, NRDOM00, NRNAT01, GebGruendDat, CDNOG01, CDPAW00, NRBEU01, NRBEU02, Kurzname_Stamm, IsPerson, boersenkotiert, legal_form_id, sector_id, rate_intl_id, rate_intl_date, name_formated)
  VALUES (sIDMSG00, sDMMSG00, sZTMSG00, sBEPGM00, sCDBNK00, iNRPAR00, sBKPAR00, iNRFOG012, sBEBAN012, sNRFOG022, sBEBAN022, sTXADZ012, sTXADZ022, sTXADZ032, sTXADZ042, sTXADZ052, sTXADZ062, sTXADZ072, sNRPARAD, sNRADR00, sNRFOG011, sBEBAN011, sNRFOG21, sBEBAN21, sTXADZ011, sTXADZ021, sTXADZ031, sTXADZ041, sTXADZ051, sTXADZ061, sTXADZ071, sCDBAL00, sCDVIG00, sSAVRS00, sTSMUT00, sVDMUTER, sTXRes00, bSaldiert, iAZEPL00, bCDVSA00, davalidto, iNRDOM00, iNRNAT01, daGebGruendDat, sCDNOG01, sCDPAW00, iNRBEU01, iNRBEU02, sKurzname_Stamm, bIsPerson, bboersenkotiert, ilegal_form_id, isector_id, irate_intl_id, darate_intl_date, sname_formated);
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_Partner_Update(IN sIDMSG00 VARCHAR(8), IN sDMMSG00 VARCHAR(50), IN sZTMSG00 VARCHAR(12), IN sBEPGM00 VARCHAR(8), IN sCDBNK00 VARCHAR(8), IN iNRPAR00 INT, IN sBKPAR00 VARCHAR(255), IN iNRFOG012 INT, IN sBEBAN012 VARCHAR(150), IN sNRFOG022 VARCHAR(35), IN sBEBAN022 VARCHAR(150), IN sTXADZ012 VARCHAR(255), IN sTXADZ022 VARCHAR(255), IN sTXADZ032 VARCHAR(255), IN sTXADZ042 VARCHAR(255), IN sTXADZ052 VARCHAR(255), IN sTXADZ062 VARCHAR(255), IN sTXADZ072 VARCHAR(255), IN sNRPARAD VARCHAR(50), IN sNRADR00 VARCHAR(50), IN sNRFOG011 VARCHAR(50), IN sBEBAN011 VARCHAR(150), IN sNRFOG21 VARCHAR(4), IN sBEBAN21 VARCHAR(150), IN sTXADZ011 VARCHAR(255), IN sTXADZ021 VARCHAR(255), IN sTXADZ031 VARCHAR(255), IN sTXADZ041 VARCHAR(255), IN sTXADZ051 VARCHAR(255), IN sTXADZ061 VARCHAR(255), IN sTXADZ071 VARCHAR(255), IN sCDBAL00 VARCHAR(1), IN sCDVIG00 VARCHAR(1), IN sSAVRS00 VARCHAR(1), IN sTSMUT00 VARCHAR(26), IN sVDMUTER VARCHAR(8), IN sTXRes00 VARCHAR(50), IN bSaldiert TINYINT(1), IN iAZEPL00 INT, IN bCDVSA00 TINYINT(1), IN davalidto DATETIME, IN iNRDOM00 INT, IN iNRNAT01 INT, IN daGebGruendDat DATETIME, IN sCDNOG01 VARCHAR(255), IN sCDPAW00 VARCHAR(255), IN iNRBEU01 INT, IN iNRBEU02 INT, IN sKurzname_Stamm VARCHAR(255), IN bIsPerson TINYINT(1), IN bboersenkotiert TINYINT(1), IN ilegal_form_id INT, IN isector_id INT, IN irate_intl_id INT, IN darate_intl_date DATETIME, IN sname_formated LONGTEXT, OUT iErrorCode INT)
BEGIN
  UPDATE partner SET IDMSG00 = sIDMSG00, DMMSG00 = sDMMSG00, ZTMSG00 = sZTMSG00, BEPGM00 = sBEPGM00, CDBNK00 = sCDBNK00, BKPAR00 = sBKPAR00, NRFOG012 = iNRFOG012, BEBAN012 = sBEBAN012, NRFOG022 = sNRFOG022, BEBAN022 = sBEBAN022, TXADZ012 = sTXADZ012, TXADZ022 = sTXADZ022, TXADZ032 = sTXADZ032, TXADZ042 = sTXADZ042, TXADZ052 = sTXADZ052, TXADZ062 = sTXADZ062, TXADZ072 = sTXADZ072, NRPARAD = sNRPARAD, NRADR00 = sNRADR00, NRFOG011 = sNRFOG011, BEBAN011 = sBEBAN011, NRFOG21 = sNRFOG21, BEBAN21 = sBEBAN21, TXADZ011 = sTXADZ011, TXADZ021 = sTXADZ021, TXADZ031 = sTXADZ031, TXADZ041 = sTXADZ041, TXADZ051 = sTXADZ051, TXADZ061 = sTXADZ061, TXADZ071 = sTXADZ071, CDBAL00 = sCDBAL00, CDVIG00 = sCDVIG00, SAVRS00 = sSAVRS00, TSMUT00 = sTSMUT00, VDMUTER = sVDMUTER, TXRes00 = sTXRes00, Saldiert = bSaldiert, AZEPL00 = iAZEPL00, CDVSA00 = bCDVSA00, validto = davalidto, NRDOM00 = iNRDOM00, NRNAT01 = iNRNAT01, GebGruendDat = daGebGruendDat, CDNOG01 = sCDNOG01, CDPAW00 = sCDPAW00, NRBEU01 = iNRBEU01, NRBEU02 = iNRBEU02, Kurzname_Stamm = sKurzname_Stamm, IsPerson = bIsPerson, boersenkotiert = bboersenkotiert, legal_form_id = ilegal_form_id, sector_id = isector_id, rate_intl_id = irate_intl_id, rate_intl_date = darate_intl_date, name_formated = sname_formated
  WHERE NRPAR00 = iNRPAR00;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_Partner_Delete(IN iNRPAR00 INT, OUT iErrorCode INT)
BEGIN
  DELETE FROM partner WHERE NRPAR00 = iNRPAR00;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_Partner_SelectOne(IN iNRPAR00 INT, OUT iErrorCode INT)
BEGIN
  SELECT * FROM partner WHERE NRPAR00 = iNRPAR00;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE pr_Partner_SelectAll(OUT iErrorCode INT)
BEGIN
  SELECT * FROM partner;
  SET iErrorCode = 0;
END//


-- Dokumenttypen, Stati und Vorlagen

CREATE TABLE dokumenttyp (
  dokumenttypnr INT NOT NULL,
  bezeichnung VARCHAR(255),
  dokumentartnr INT,
  office_vorlagenr INT,
  zu_retournieren TINYINT(1),
  aufbewahrungsfrist_elektronisch INT,
  aufbewahrungsfrist_physisch INT,
  tage_mutation INT,
  dbearbeitungszeit INT,
  anzahl_tage INT,
  PRIMARY KEY (dokumenttypnr)
)//

CREATE PROCEDURE pr_dokumenttyp_SelectOne(IN idokumenttypnr INT, OUT iErrorCode INT)
BEGIN
  SELECT * FROM dokumenttyp WHERE dokumenttypnr = idokumenttypnr;
  SET iErrorCode = 0;
END//

CREATE TABLE status_bezeichnung (
  status_bezeichnungnr INT NOT NULL,
  bezeichnung VARCHAR(50),
  PRIMARY KEY (status_bezeichnungnr)
)//

CREATE TABLE anwendung (
  anwendungnr INT NOT NULL,
  bezeichnung VARCHAR(255),
  PRIMARY KEY (anwendungnr)
)//

CREATE TABLE office_vorlage (
  office_vorlagenr INT NOT NULL,
  bezeichnung VARCHAR(255),
  anwendungnr INT,
  PRIMARY KEY (office_vorlagenr)
)//

CREATE TABLE office_vorlage_datei (
  office_vorlagenr INT NOT NULL,
  vorlage LONGBLOB,
  PRIMARY KEY (office_vorlagenr)
)//

-- Dokumentdaten: COLD- Index, Feldwerte und die gespeicherte Datei

CREATE TABLE dokument_cold_index (
  cold_indexnr INT NOT NULL AUTO_INCREMENT,
  dokumentid VARCHAR(22),
  indextyp INT,
  erstellt_am DATETIME,
  PRIMARY KEY (cold_indexnr)
)//

CREATE TABLE dokumentwert (
  dokumentwertnr INT NOT NULL AUTO_INCREMENT,
  dokumentid VARCHAR(22),
  beginntextmarke VARCHAR(255) NOT NULL DEFAULT '',
  endetextmarke VARCHAR(255) NOT NULL DEFAULT '',
  feldname VARCHAR(255) NOT NULL DEFAULT '',
  wert LONGTEXT,
  PRIMARY KEY (dokumentwertnr)
)//

CREATE TABLE dokument_datei (
  dokumentid VARCHAR(22) NOT NULL,
  dokument LONGBLOB,
  doktype VARCHAR(10),
  extension VARCHAR(10),
  PRIMARY KEY (dokumentid)
)//

-- Funktionen, welche SQL Server mitbringt oder EDOKA definiert

CREATE FUNCTION BinaryToBase64(bin LONGBLOB) RETURNS LONGTEXT DETERMINISTIC
  RETURN REPLACE(TO_BASE64(bin), CHAR(10), '')//

CREATE FUNCTION CHARINDEX(suchtext VARCHAR(255), text LONGTEXT) RETURNS INT DETERMINISTIC
  RETURN LOCATE(suchtext, text)//

CREATE VIEW View_Get_Base64Doc AS
  SELECT BinaryToBase64(dokument) AS dokument, doktype, extension, dokumentid FROM dokument_datei//

-- Prozeduren von EDOKA_DB

CREATE PROCEDURE sp_get_dbkey(IN Tablename VARCHAR(255), OUT dbkey INT, OUT iErrorCode INT)
BEGIN
  UPDATE key_tabelle SET key_wert = key_wert + 1, mutiert_am = NOW() WHERE beschreibung = Tablename;
  IF ROW_COUNT() = 0 THEN
    INSERT INTO key_tabelle (beschreibung, key_wert, aktiv, erstellt_am, mutiert_am) VALUES (Tablename, 1, 1, NOW(), NOW());
  END IF;
  SELECT key_wert INTO dbkey FROM key_tabelle WHERE beschreibung = Tablename;
  SET iErrorCode = 0;
END//

CREATE PROCEDURE SP_Dokument_Cold_Index(IN dokumentid VARCHAR(22), IN indextyp INT)
BEGIN
  INSERT INTO dokument_cold_index (dokumentid, indextyp, erstellt_am) VALUES (dokumentid, indextyp, NOW());
END//

CREATE PROCEDURE sp_dokumentberabeigung_status_erstellen(IN dokumentid VARCHAR(22), IN bck INT, IN blsequenz INT)
BEGIN
  INSERT INTO dokument_status (dokumenitid, status_bezeichnungnr, bezeichnung, reihenfolge,
    folgestatus_durch_anderen_verantwortlichen, dokument_bearbeitung_moeglich, erledigung_ab,
    dokument_ausgangsarchivierung, dokument_bearbeitung_abgeschlossen, aktiv, erstellt_am, mutierer)
  SELECT d.dokumentid, s.status_bezeichnungnr, b.bezeichnung, s.reihenfolge,
    s.folgestatus_durch_anderen_verantwortlichen, s.dokumentbearbeitung_moeglich, s.erledigung_ab,
    s.dokument_ausgangsarchivieren, s.dokument_bearbeitung_abgeschlossen, 1, NOW(), d.mutierer
  FROM dokument d
    INNER JOIN dokumentstatus s ON s.dokumenttypnr = d.dokumenttypnr
    INNER JOIN status_bezeichnung b ON b.status_bezeichnungnr = s.status_bezeichnungnr
  WHERE d.dokumentid = dokumentid AND s.aktiv = 1
  ORDER BY s.reihenfolge;
END//

CREATE PROCEDURE SP_Dokumentbearbeitung_current_status(IN statustext VARCHAR(255), IN dokumentid VARCHAR(22), OUT currentstatus INT)
BEGIN
  SELECT MIN(s.dokument_statusnr) INTO currentstatus FROM dokument_status s
  WHERE s.dokumenitid = dokumentid AND s.bezeichnung = statustext;
END//

CREATE PROCEDURE sp_trefferliste_getdata_new_relaunch(IN profilnr INT, IN inrpar00 INT, IN isprache INT, IN imandant INT,
  IN doklist INT, IN partnerlist INT, IN doklistdokumentartnr INT, IN doklistpartnernr INT, IN vollstaendig INT,
  IN partnereingegeben INT, OUT iErrorCode INT, OUT ihasmessage INT, IN firstentry INT, IN lastentry INT,
  INOUT pagedirection INT, IN searchstring VARCHAR(25), IN fanummer3 VARCHAR(255), IN alledokumente INT)
BEGIN
  IF partnerlist = 1 THEN
    SELECT p.* FROM partner p WHERE inrpar00 = 0 OR p.NRPAR00 = inrpar00 ORDER BY p.NRPAR00;
  END IF;
  IF doklist = 1 THEN
    SELECT d.* FROM dokument d INNER JOIN dokumenttyp t ON t.dokumenttypnr = d.dokumenttypnr
    WHERE d.nrpar00 = doklistpartnernr
      AND (doklistdokumentartnr = 0 OR t.dokumentartnr = doklistdokumentartnr)
      AND (alledokumente = 1 OR d.aktiv = 1)
    ORDER BY d.erstellungsdatum, d.dokumentid;
  END IF;
  SET iErrorCode = 0;
  SET ihasmessage = 0;
END//

CREATE PROCEDURE sp_dokumentwerte(IN dokumentid VARCHAR(22), IN bck INT)
BEGIN
  SELECT w.beginntextmarke, w.endetextmarke, w.feldname, w.wert AS xvalue FROM dokumentwert w WHERE w.dokumentid = dokumentid
  UNION ALL
  SELECT 'TGEDKVornameNameLinksB99', '', '', CONCAT(m.vorname, ' ', m.name)
  FROM dokument d INNER JOIN mitarbeiter m ON m.mitarbeiternr = d.unterschriftlinks WHERE d.dokumentid = dokumentid
  UNION ALL
  SELECT 'TGEDKVornameNameRechtsB99', '', '', CONCAT(m.vorname, ' ', m.name)
  FROM dokument d INNER JOIN mitarbeiter m ON m.mitarbeiternr = d.unterschriftrechts WHERE d.dokumentid = dokumentid;
END//

DELIMITER ;
