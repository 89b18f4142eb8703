/*
 * Maps one row of the dokument table onto typed Sql* fields and moves it to and from SQL Server
 * through five stored procedures. To write a row, callers set fields through the properties and
 * call Insert or Update, which send every mapped field as a named parameter. To work with one
 * stored row, callers set only sDokumentid and call Delete or SelectOne; SelectOne also copies the
 * first returned row back into the fields. Every method takes its connection and transaction state
 * from the base class: it opens and closes the connection itself only when that connection was
 * created locally, and otherwise joins the provider's pending transaction. Each procedure reports
 * through an @iErrorCode output parameter, and any value other than LLBLError.AllOk becomes an
 * exception, so success is signalled by returning normally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace edoka_dms
{
	/// <summary>
	/// The connection fields (m_scoMainConnection, m_bMainConnectionIsCreatedLocal,
	/// m_cpMainConnectionProvider) and the m_iErrorCode and m_iRowsAffected results are not
	/// declared here, so they come from clsDBInteractionBase, whose five data methods this class
	/// overrides. An instance holds one document row at a time, and values from an earlier load or
	/// set stay in the fields until something replaces them.
	/// </summary>
	public class clsDokument : edoka_dms.clsDBInteractionBase
	{
		#region Members;

		private SqlString m_sDokumentid;
		/// <summary>
		/// The SqlInt32 fields use SqlInt32.Null for a database NULL: SelectOne stores Null when
		/// the column is DBNull, and Insert and Update pass the field itself as a nullable Int
		/// parameter, so Null goes out as NULL.
		/// </summary>
		private SqlInt32 m_iMitarbeiternr;
		private SqlInt32 m_iMitarbeiternr1;
		private SqlInt32 m_iNrpar00;
		/// <summary>
		/// Sent as VarChar 20, two characters narrower than the 22 used for the key, although the
		/// two names differ only by the trailing n.
		/// </summary>
		private SqlString m_sDokumentidn;
		private SqlString m_sDokumentname;
		private SqlInt32 m_iErsteller;
		private SqlInt32 m_iErstellerteam;
		/// <summary>
		/// The SqlDateTime fields follow the same Null convention as the SqlInt32 ones and travel
		/// as DateTime parameters of size 8.
		/// </summary>
		private SqlDateTime m_daErstelltam;
		private SqlInt32 m_iMutierer;
		private SqlInt32 m_iMutierertieam;
		private SqlDateTime m_daMutiertam;
		private SqlString m_sSpeicherort;
		/// <summary>
		/// The SqlBoolean fields are three-valued (true, false, Null) and travel as Bit parameters
		/// of size 1; SelectOne unboxes a non-null bit column as bool.
		/// </summary>
		private SqlBoolean m_bGesperrt;
		private SqlInt32 m_iGesperrt_durch;
		private SqlDateTime m_daGesperrtam;
		private SqlString m_sBezeichnung;
		private SqlString m_sBemerkung;
		private SqlBoolean m_bAuserstuebernahme;
		private SqlInt32 m_iDokumenttypnr;
		private SqlBoolean m_bUnvollstaendig;
		private SqlString m_sBemerkunguvm;
		private SqlBoolean m_bBereit_zur_archivierung;
		private SqlBoolean m_bAusgangsarchiviert;
		private SqlDateTime m_daDatum_ausgangsarchivierung;
		private SqlInt32 m_iMa_ausgangsarchivierung;
		private SqlBoolean m_bZu_retournieren;
		private SqlBoolean m_bEingangsarchiviert;
		private SqlDateTime m_daDatum_eingangsarchivierung;
		private SqlInt32 m_iMa_eingangsarchivierung;
		private SqlInt32 m_iStatus_edoka_batch_ausgang;
		private SqlInt32 m_iStatus_edoka_batch_eingang;
		/// <summary>
		/// The string fields, including this one, map to VarChar parameters whose size differs per
		/// field: 255 for most, and other widths for the key, dokumentidn, versandadresse, the FA
		/// numbers and vvnr.
		/// </summary>
		private SqlString m_sLoeschgrund;
		private SqlInt32 m_iColdstatus;
		/// <summary>
		/// The widest string parameter in the class: VarChar 1024 in both Insert and Update.
		/// </summary>
		private SqlString m_sVersandadresse;
		private SqlInt32 m_iBarcodenr;
		private SqlString m_sColddokumentid;
		private SqlBoolean m_bAmsdokument;
		private SqlInt32 m_iVerantwortlich;
		private SqlInt32 m_iZustaendiger;
		private SqlInt32 m_iUnterschriftlinks;
		private SqlInt32 m_iUnterschriftrechts;
		private SqlInt32 m_iPostzustellung;
		private SqlBoolean m_bAktiv;
		private SqlInt32 m_iStatusnr;
		private SqlBoolean m_bZustaendig_kube;
		private SqlString m_sZustelladresse;
		private SqlBoolean m_bVertraulich;
		private SqlDateTime m_daErstellungsdatum;
		private SqlDateTime m_daArchivierungsdatum;
		private SqlDateTime m_daTermin;
		/// <summary>
		/// Distinct from m_iMutierertieam above; Insert, Update and SelectOne each handle both
		/// fields, under their two different parameter and column names.
		/// </summary>
		private SqlInt32 m_iMutiererteam;
		private SqlString m_sAnredezustelladresse;
		private SqlInt32 m_iDokdurchkubeweitergegeben;
		private SqlInt32 m_iBck;
		private SqlInt32 m_iBearbeitungszeit_in_minuten;
		private SqlInt32 m_iMonierung_in_tagen;
		private SqlInt32 m_iAufbewahrung_elektronisch;
		private SqlInt32 m_iAufbewahrung_phaysisch;
		private SqlInt32 m_iIn_edoka_datenbank;
		private SqlInt32 m_iBearbeitung_nach_abschluss;
		private SqlString m_sColdfolder;
		private SqlString m_sColdschema;
		private SqlDateTime m_daErinnerungam;
		/// <summary>
		/// Sent as VarChar 128, as are m_sFANummer2 and m_sFanummer3. The parameter and column
		/// spellings differ in case between the first two (FANummer1, FANummer2) and the third
		/// (fanummer3).
		/// </summary>
		private SqlString m_sFANummer1;
		private SqlString m_sFANummer2;
		private SqlBoolean m_bFapartnerwechsel;
		private SqlBoolean m_bFAStatuswechsel;
		private SqlBoolean m_bFAVerantwortlicherwechsel;
		/// <summary>
		/// Uses the same VarChar 22 width as m_sDokumentid, but unlike the key it is nullable and
		/// has no check in its setter.
		/// </summary>
		private SqlString m_sBedRDokumentid;
		private SqlBoolean m_bBedRRetourniert;
		private SqlInt32 m_iBRVernichtungnachTagen;
		private SqlBoolean m_bOfficedokumentgeloescht;
		private SqlString m_sFanummer3;
		private SqlString m_sVvnr;
		private SqlInt32 m_iAnzeigeStatus;
		/// <summary>
		/// The last field copied by SelectOne is m_bBldossier; the field after it is not part of
		/// any parameter list or column read in this class.
		/// </summary>
		private SqlBoolean m_bBl_scan;
		private SqlBoolean m_bBldossier;
		private SqlInt32 m_iNoEdit;

		#endregion Members;

		#region Constructors;

		/// <summary>
		/// Adds no setup of its own, so every field keeps its type's default value until it is set
		/// through a property or loaded by SelectOne.
		/// </summary>
		public clsDokument()
			: base()
		{
		}
		#endregion Constructors;

		#region class Methods;

		/// <summary>
		/// Sends every mapped field to pr_dokument_Insert. The method returns true or throws: it
		/// never returns false, because every failure ends in an exception wrapped as
		/// "clsDokument::Insert::Error occured.".
		/// </summary>
		public override bool Insert()
		{
			// Created before the try so that the finally block can dispose it on every path,
			// including a failure while the parameters are being added.
			SqlCommand cmdInsert = new SqlCommand();
			bool bReturn;
			// With CommandType.StoredProcedure, SqlClient sends each parameter under its name. The
			// name strings below must therefore match the procedure's declaration, while the order
			// of the Add calls does not decide the binding.
			cmdInsert.CommandText = "dbo.[pr_dokument_Insert]";
			cmdInsert.CommandType = CommandType.StoredProcedure;
			// Uses whichever connection the base class holds; it is opened here only in the
			// locally created case handled below.
			cmdInsert.Connection = m_scoMainConnection;

			try
			{
				// The SqlParameter arguments are, in order: name, type, size, direction, nullable
				// flag, precision, scale, source column, row version and value. The empty source
				// column and the Proposed version are only read by DataAdapter updates, which no
				// method here performs.
				cmdInsert.Parameters.Add(new SqlParameter("@sdokumentid", SqlDbType.VarChar, 22, ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Proposed, m_sDokumentid));
				// Int parameters are built with size 2 and precision 10; the value is the SqlInt32
				// field itself, so a field holding 42 sends 42 and a Null field sends NULL.
				cmdInsert.Parameters.Add(new SqlParameter("@imitarbeiternr", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMitarbeiternr));
				cmdInsert.Parameters.Add(new SqlParameter("@imitarbeiternr1", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMitarbeiternr1));
				cmdInsert.Parameters.Add(new SqlParameter("@inrpar00", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iNrpar00));
				cmdInsert.Parameters.Add(new SqlParameter("@sdokumentidn", SqlDbType.VarChar, 20, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sDokumentidn));
				cmdInsert.Parameters.Add(new SqlParameter("@sdokumentname", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sDokumentname));
				cmdInsert.Parameters.Add(new SqlParameter("@iersteller", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iErsteller));
				cmdInsert.Parameters.Add(new SqlParameter("@ierstellerteam", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iErstellerteam));
				// DateTime parameters use size 8 and carry the SqlDateTime field unchanged, Null
				// included.
				cmdInsert.Parameters.Add(new SqlParameter("@daerstelltam", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daErstelltam));
				cmdInsert.Parameters.Add(new SqlParameter("@imutierer", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMutierer));
				cmdInsert.Parameters.Add(new SqlParameter("@imutierertieam", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMutierertieam));
				cmdInsert.Parameters.Add(new SqlParameter("@damutiertam", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daMutiertam));
				cmdInsert.Parameters.Add(new SqlParameter("@sspeicherort", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sSpeicherort));
				// Bit parameters carry the SqlBoolean field: true sends 1, false sends 0 and Null
				// sends NULL.
				cmdInsert.Parameters.Add(new SqlParameter("@bgesperrt", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bGesperrt));
				cmdInsert.Parameters.Add(new SqlParameter("@igesperrt_durch", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iGesperrt_durch));
				cmdInsert.Parameters.Add(new SqlParameter("@dagesperrtam", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daGesperrtam));
				cmdInsert.Parameters.Add(new SqlParameter("@sbezeichnung", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBezeichnung));
				cmdInsert.Parameters.Add(new SqlParameter("@sbemerkung", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBemerkung));
				cmdInsert.Parameters.Add(new SqlParameter("@bauserstuebernahme", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bAuserstuebernahme));
				cmdInsert.Parameters.Add(new SqlParameter("@idokumenttypnr", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iDokumenttypnr));
				cmdInsert.Parameters.Add(new SqlParameter("@bunvollstaendig", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bUnvollstaendig));
				cmdInsert.Parameters.Add(new SqlParameter("@sbemerkunguvm", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBemerkunguvm));
				cmdInsert.Parameters.Add(new SqlParameter("@bbereit_zur_archivierung", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bBereit_zur_archivierung));
				cmdInsert.Parameters.Add(new SqlParameter("@bausgangsarchiviert", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bAusgangsarchiviert));
				cmdInsert.Parameters.Add(new SqlParameter("@dadatum_ausgangsarchivierung", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daDatum_ausgangsarchivierung));
				cmdInsert.Parameters.Add(new SqlParameter("@ima_ausgangsarchivierung", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMa_ausgangsarchivierung));
				cmdInsert.Parameters.Add(new SqlParameter("@bzu_retournieren", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bZu_retournieren));
				cmdInsert.Parameters.Add(new SqlParameter("@beingangsarchiviert", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bEingangsarchiviert));
				cmdInsert.Parameters.Add(new SqlParameter("@dadatum_eingangsarchivierung", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daDatum_eingangsarchivierung));
				cmdInsert.Parameters.Add(new SqlParameter("@ima_eingangsarchivierung", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMa_eingangsarchivierung));
				cmdInsert.Parameters.Add(new SqlParameter("@istatus_edoka_batch_ausgang", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iStatus_edoka_batch_ausgang));
				cmdInsert.Parameters.Add(new SqlParameter("@istatus_edoka_batch_eingang", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iStatus_edoka_batch_eingang));
				cmdInsert.Parameters.Add(new SqlParameter("@sloeschgrund", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sLoeschgrund));
				cmdInsert.Parameters.Add(new SqlParameter("@icoldstatus", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iColdstatus));
				// Uses size 1024, unlike the 255 of the neighbouring string parameters; the same
				// width is used in Update.
				cmdInsert.Parameters.Add(new SqlParameter("@sversandadresse", SqlDbType.VarChar, 1024, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sVersandadresse));
				cmdInsert.Parameters.Add(new SqlParameter("@ibarcodenr", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iBarcodenr));
				cmdInsert.Parameters.Add(new SqlParameter("@scolddokumentid", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sColddokumentid));
				cmdInsert.Parameters.Add(new SqlParameter("@bamsdokument", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bAmsdokument));
				cmdInsert.Parameters.Add(new SqlParameter("@iverantwortlich", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iVerantwortlich));
				cmdInsert.Parameters.Add(new SqlParameter("@izustaendiger", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iZustaendiger));
				cmdInsert.Parameters.Add(new SqlParameter("@iunterschriftlinks", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iUnterschriftlinks));
				cmdInsert.Parameters.Add(new SqlParameter("@iunterschriftrechts", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iUnterschriftrechts));
				cmdInsert.Parameters.Add(new SqlParameter("@ipostzustellung", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iPostzustellung));
				cmdInsert.Parameters.Add(new SqlParameter("@baktiv", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bAktiv));
				cmdInsert.Parameters.Add(new SqlParameter("@istatusnr", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iStatusnr));
				cmdInsert.Parameters.Add(new SqlParameter("@bzustaendig_kube", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bZustaendig_kube));
				cmdInsert.Parameters.Add(new SqlParameter("@szustelladresse", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sZustelladresse));
				cmdInsert.Parameters.Add(new SqlParameter("@bvertraulich", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bVertraulich));
				cmdInsert.Parameters.Add(new SqlParameter("@daerstellungsdatum", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daErstellungsdatum));
				cmdInsert.Parameters.Add(new SqlParameter("@daarchivierungsdatum", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daArchivierungsdatum));
				cmdInsert.Parameters.Add(new SqlParameter("@datermin", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daTermin));
				cmdInsert.Parameters.Add(new SqlParameter("@imutiererteam", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMutiererteam));
				cmdInsert.Parameters.Add(new SqlParameter("@sanredezustelladresse", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sAnredezustelladresse));
				cmdInsert.Parameters.Add(new SqlParameter("@idokdurchkubeweitergegeben", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iDokdurchkubeweitergegeben));
				cmdInsert.Parameters.Add(new SqlParameter("@ibck", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iBck));
				cmdInsert.Parameters.Add(new SqlParameter("@ibearbeitungszeit_in_minuten", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iBearbeitungszeit_in_minuten));
				cmdInsert.Parameters.Add(new SqlParameter("@imonierung_in_tagen", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMonierung_in_tagen));
				cmdInsert.Parameters.Add(new SqlParameter("@iaufbewahrung_elektronisch", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iAufbewahrung_elektronisch));
				cmdInsert.Parameters.Add(new SqlParameter("@iaufbewahrung_phaysisch", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iAufbewahrung_phaysisch));
				cmdInsert.Parameters.Add(new SqlParameter("@iin_edoka_datenbank", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iIn_edoka_datenbank));
				cmdInsert.Parameters.Add(new SqlParameter("@ibearbeitung_nach_abschluss", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iBearbeitung_nach_abschluss));
				cmdInsert.Parameters.Add(new SqlParameter("@scoldfolder", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sColdfolder));
				cmdInsert.Parameters.Add(new SqlParameter("@scoldschema", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sColdschema));
				cmdInsert.Parameters.Add(new SqlParameter("@daerinnerungam", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daErinnerungam));
				// The FA number parameters use size 128, and their names mix upper and lower case
				// exactly as the procedure parameters are spelled.
				cmdInsert.Parameters.Add(new SqlParameter("@sFANummer1", SqlDbType.VarChar, 128, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sFANummer1));
				cmdInsert.Parameters.Add(new SqlParameter("@sFANummer2", SqlDbType.VarChar, 128, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sFANummer2));
				cmdInsert.Parameters.Add(new SqlParameter("@bfapartnerwechsel", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bFapartnerwechsel));
				cmdInsert.Parameters.Add(new SqlParameter("@bFAStatuswechsel", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bFAStatuswechsel));
				cmdInsert.Parameters.Add(new SqlParameter("@bFAVerantwortlicherwechsel", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bFAVerantwortlicherwechsel));
				cmdInsert.Parameters.Add(new SqlParameter("@sBedRDokumentid", SqlDbType.VarChar, 22, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBedRDokumentid));
				cmdInsert.Parameters.Add(new SqlParameter("@bBedRRetourniert", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bBedRRetourniert));
				cmdInsert.Parameters.Add(new SqlParameter("@iBRVernichtungnachTagen", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iBRVernichtungnachTagen));
				cmdInsert.Parameters.Add(new SqlParameter("@bofficedokumentgeloescht", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bOfficedokumentgeloescht));
				cmdInsert.Parameters.Add(new SqlParameter("@sfanummer3", SqlDbType.VarChar, 128, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sFanummer3));
				cmdInsert.Parameters.Add(new SqlParameter("@svvnr", SqlDbType.VarChar, 25, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sVvnr));
				cmdInsert.Parameters.Add(new SqlParameter("@iAnzeigeStatus", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iAnzeigeStatus));
				cmdInsert.Parameters.Add(new SqlParameter("@bbl_scan", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bBl_scan));
				cmdInsert.Parameters.Add(new SqlParameter("@bbldossier", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bBldossier));
				// Output slot for the procedure's status. It is seeded from m_iErrorCode, and
				// after execution the procedure's value is read back from this same parameter by
				// name.
				cmdInsert.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

				// A locally created connection belongs to this call, which opens it here and
				// closes it in finally. A provider's connection is not opened here, so it must
				// already be open when the method runs.
				if (m_bMainConnectionIsCreatedLocal == true)
				{
					m_scoMainConnection.Open();
				}
				else
				{
					// A SqlCommand on a connection that has an open transaction must carry that
					// transaction, or executing it throws; attaching it also makes the insert
					// commit or roll back together with the provider's other work.
					if (m_cpMainConnectionProvider.bIsTransactionPending == true)
					{
						cmdInsert.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
					}
				}

				// Stores the server's affected-row count for callers without checking it. If the
				// procedure runs with NOCOUNT ON, the count is -1.
				m_iRowsAffected = cmdInsert.ExecuteNonQuery();
				// Output values can be read once ExecuteNonQuery returns. If the procedure leaves
				// @iErrorCode NULL, the value is DBNull and the int cast throws, which the catch
				// below wraps like any other failure.
				m_iErrorCode = (int)cmdInsert.Parameters["@iErrorCode"].Value;

				if (m_iErrorCode != (int)LLBLError.AllOk)
				{
					// Thrown inside the try, so the catch below takes it at once and turns it into
					// the inner exception of the generic Insert error; callers must read
					// InnerException to see the procedure's code.
					throw new System.Exception("Stored Procedure 'pr_dokument_Insert' reported the ErrorCode: " + m_iErrorCode.ToString());
				}

				bReturn = true;

			}
			catch (Exception ex)
			{
				// Wraps every failure once with the class and method name: errors from parameter
				// setup, Open, the server call, the output cast and the error-code check all
				// arrive here, and the original stays in InnerException.
				throw new System.Exception("clsDokument::Insert::Error occured.", ex);
			}
			finally
			{
				// Runs after success and after a throw alike, so a locally opened connection is
				// closed either way. Close on a connection that never opened does not throw, which
				// covers a failure that happens before Open.
				if (m_bMainConnectionIsCreatedLocal == true)
				{
					m_scoMainConnection.Close();
				}
				// Disposes the command on every path; the connection itself stays with the base
				// class for later calls.
				cmdInsert.Dispose();
			}
			// Reached only when nothing threw, so the value returned here is always true.
			return bReturn;
		}
		

		/// <summary>
		/// Sends the same full parameter set as Insert, with identical names, types and sizes, to
		/// pr_dokument_Update. A field the caller never set or loaded is still sent with whatever
		/// value it holds, so loading the row with SelectOne before changing a few properties is
		/// how the remaining parameters receive the stored values.
		/// </summary>
		public override bool Update()
		{
			// Created before the try so that the finally block can dispose it whether or not the
			// update succeeds.
			SqlCommand cmdUpdate = new SqlCommand();
			bool bReturn;
			cmdUpdate.CommandText = "dbo.[pr_dokument_Update]";
			cmdUpdate.CommandType = CommandType.StoredProcedure;
			cmdUpdate.Connection = m_scoMainConnection;

			try
			{
				// The key that the procedure receives for the row; as in Insert, it is the only
				// input parameter built with the nullable flag false.
				cmdUpdate.Parameters.Add(new SqlParameter("@sdokumentid", SqlDbType.VarChar, 22, ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Proposed, m_sDokumentid));
				cmdUpdate.Parameters.Add(new SqlParameter("@imitarbeiternr", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMitarbeiternr));
				cmdUpdate.Parameters.Add(new SqlParameter("@imitarbeiternr1", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMitarbeiternr1));
				cmdUpdate.Parameters.Add(new SqlParameter("@inrpar00", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iNrpar00));
				cmdUpdate.Parameters.Add(new SqlParameter("@sdokumentidn", SqlDbType.VarChar, 20, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sDokumentidn));
				cmdUpdate.Parameters.Add(new SqlParameter("@sdokumentname", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sDokumentname));
				cmdUpdate.Parameters.Add(new SqlParameter("@iersteller", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iErsteller));
				cmdUpdate.Parameters.Add(new SqlParameter("@ierstellerteam", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iErstellerteam));
				cmdUpdate.Parameters.Add(new SqlParameter("@daerstelltam", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daErstelltam));
				cmdUpdate.Parameters.Add(new SqlParameter("@imutierer", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMutierer));
				// Like Insert, sends both @imutierertieam and, further down, @imutiererteam;
				// keeping both here matches the procedure's parameter list, which is bound by
				// name.
				cmdUpdate.Parameters.Add(new SqlParameter("@imutierertieam", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMutierertieam));
				cmdUpdate.Parameters.Add(new SqlParameter("@damutiertam", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daMutiertam));
				cmdUpdate.Parameters.Add(new SqlParameter("@sspeicherort", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sSpeicherort));
				cmdUpdate.Parameters.Add(new SqlParameter("@bgesperrt", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bGesperrt));
				cmdUpdate.Parameters.Add(new SqlParameter("@igesperrt_durch", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iGesperrt_durch));
				cmdUpdate.Parameters.Add(new SqlParameter("@dagesperrtam", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daGesperrtam));
				cmdUpdate.Parameters.Add(new SqlParameter("@sbezeichnung", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBezeichnung));
				cmdUpdate.Parameters.Add(new SqlParameter("@sbemerkung", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBemerkung));
				cmdUpdate.Parameters.Add(new SqlParameter("@bauserstuebernahme", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bAuserstuebernahme));
				cmdUpdate.Parameters.Add(new SqlParameter("@idokumenttypnr", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iDokumenttypnr));
				cmdUpdate.Parameters.Add(new SqlParameter("@bunvollstaendig", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bUnvollstaendig));
				cmdUpdate.Parameters.Add(new SqlParameter("@sbemerkunguvm", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBemerkunguvm));
				cmdUpdate.Parameters.Add(new SqlParameter("@bbereit_zur_archivierung", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bBereit_zur_archivierung));
				cmdUpdate.Parameters.Add(new SqlParameter("@bausgangsarchiviert", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bAusgangsarchiviert));
				cmdUpdate.Parameters.Add(new SqlParameter("@dadatum_ausgangsarchivierung", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daDatum_ausgangsarchivierung));
				cmdUpdate.Parameters.Add(new SqlParameter("@ima_ausgangsarchivierung", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMa_ausgangsarchivierung));
				cmdUpdate.Parameters.Add(new SqlParameter("@bzu_retournieren", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bZu_retournieren));
				cmdUpdate.Parameters.Add(new SqlParameter("@beingangsarchiviert", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bEingangsarchiviert));
				cmdUpdate.Parameters.Add(new SqlParameter("@dadatum_eingangsarchivierung", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daDatum_eingangsarchivierung));
				cmdUpdate.Parameters.Add(new SqlParameter("@ima_eingangsarchivierung", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMa_eingangsarchivierung));
				cmdUpdate.Parameters.Add(new SqlParameter("@istatus_edoka_batch_ausgang", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iStatus_edoka_batch_ausgang));
				cmdUpdate.Parameters.Add(new SqlParameter("@istatus_edoka_batch_eingang", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iStatus_edoka_batch_eingang));
				cmdUpdate.Parameters.Add(new SqlParameter("@sloeschgrund", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sLoeschgrund));
				cmdUpdate.Parameters.Add(new SqlParameter("@icoldstatus", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iColdstatus));
				// The 1024 width must stay equal to the one used in Insert, because both methods
				// send the same field.
				cmdUpdate.Parameters.Add(new SqlParameter("@sversandadresse", SqlDbType.VarChar, 1024, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sVersandadresse));
				cmdUpdate.Parameters.Add(new SqlParameter("@ibarcodenr", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iBarcodenr));
				cmdUpdate.Parameters.Add(new SqlParameter("@scolddokumentid", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sColddokumentid));
				cmdUpdate.Parameters.Add(new SqlParameter("@bamsdokument", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bAmsdokument));
				cmdUpdate.Parameters.Add(new SqlParameter("@iverantwortlich", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iVerantwortlich));
				cmdUpdate.Parameters.Add(new SqlParameter("@izustaendiger", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iZustaendiger));
				cmdUpdate.Parameters.Add(new SqlParameter("@iunterschriftlinks", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iUnterschriftlinks));
				cmdUpdate.Parameters.Add(new SqlParameter("@iunterschriftrechts", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iUnterschriftrechts));
				cmdUpdate.Parameters.Add(new SqlParameter("@ipostzustellung", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iPostzustellung));
				cmdUpdate.Parameters.Add(new SqlParameter("@baktiv", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bAktiv));
				cmdUpdate.Parameters.Add(new SqlParameter("@istatusnr", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iStatusnr));
				cmdUpdate.Parameters.Add(new SqlParameter("@bzustaendig_kube", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bZustaendig_kube));
				cmdUpdate.Parameters.Add(new SqlParameter("@szustelladresse", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sZustelladresse));
				cmdUpdate.Parameters.Add(new SqlParameter("@bvertraulich", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bVertraulich));
				cmdUpdate.Parameters.Add(new SqlParameter("@daerstellungsdatum", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daErstellungsdatum));
				cmdUpdate.Parameters.Add(new SqlParameter("@daarchivierungsdatum", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daArchivierungsdatum));
				cmdUpdate.Parameters.Add(new SqlParameter("@datermin", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daTermin));
				cmdUpdate.Parameters.Add(new SqlParameter("@imutiererteam", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMutiererteam));
				cmdUpdate.Parameters.Add(new SqlParameter("@sanredezustelladresse", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sAnredezustelladresse));
				cmdUpdate.Parameters.Add(new SqlParameter("@idokdurchkubeweitergegeben", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iDokdurchkubeweitergegeben));
				cmdUpdate.Parameters.Add(new SqlParameter("@ibck", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iBck));
				cmdUpdate.Parameters.Add(new SqlParameter("@ibearbeitungszeit_in_minuten", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iBearbeitungszeit_in_minuten));
				cmdUpdate.Parameters.Add(new SqlParameter("@imonierung_in_tagen", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMonierung_in_tagen));
				cmdUpdate.Parameters.Add(new SqlParameter("@iaufbewahrung_elektronisch", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iAufbewahrung_elektronisch));
				cmdUpdate.Parameters.Add(new SqlParameter("@iaufbewahrung_phaysisch", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iAufbewahrung_phaysisch));
				cmdUpdate.Parameters.Add(new SqlParameter("@iin_edoka_datenbank", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iIn_edoka_datenbank));
				cmdUpdate.Parameters.Add(new SqlParameter("@ibearbeitung_nach_abschluss", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iBearbeitung_nach_abschluss));
				cmdUpdate.Parameters.Add(new SqlParameter("@scoldfolder", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sColdfolder));
				cmdUpdate.Parameters.Add(new SqlParameter("@scoldschema", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sColdschema));
				cmdUpdate.Parameters.Add(new SqlParameter("@daerinnerungam", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daErinnerungam));
				cmdUpdate.Parameters.Add(new SqlParameter("@sFANummer1", SqlDbType.VarChar, 128, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sFANummer1));
				cmdUpdate.Parameters.Add(new SqlParameter("@sFANummer2", SqlDbType.VarChar, 128, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sFANummer2));
				cmdUpdate.Parameters.Add(new SqlParameter("@bfapartnerwechsel", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bFapartnerwechsel));
				cmdUpdate.Parameters.Add(new SqlParameter("@bFAStatuswechsel", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bFAStatuswechsel));
				cmdUpdate.Parameters.Add(new SqlParameter("@bFAVerantwortlicherwechsel", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bFAVerantwortlicherwechsel));
				cmdUpdate.Parameters.Add(new SqlParameter("@sBedRDokumentid", SqlDbType.VarChar, 22, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBedRDokumentid));
				cmdUpdate.Parameters.Add(new SqlParameter("@bBedRRetourniert", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bBedRRetourniert));
				cmdUpdate.Parameters.Add(new SqlParameter("@iBRVernichtungnachTagen", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iBRVernichtungnachTagen));
				cmdUpdate.Parameters.Add(new SqlParameter("@bofficedokumentgeloescht", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bOfficedokumentgeloescht));
				cmdUpdate.Parameters.Add(new SqlParameter("@sfanummer3", SqlDbType.VarChar, 128, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sFanummer3));
				cmdUpdate.Parameters.Add(new SqlParameter("@svvnr", SqlDbType.VarChar, 25, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sVvnr));
				cmdUpdate.Parameters.Add(new SqlParameter("@iAnzeigeStatus", SqlDbType.Int, 2, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iAnzeigeStatus));
				cmdUpdate.Parameters.Add(new SqlParameter("@bbl_scan", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bBl_scan));
				cmdUpdate.Parameters.Add(new SqlParameter("@bbldossier", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bBldossier));
				// Seeded from m_iErrorCode and read back by name after the call; a non-AllOk value
				// is turned into an exception below.
				cmdUpdate.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

				// Opens only a connection this object created itself; otherwise the provider's
				// connection is used as it is.
				if (m_bMainConnectionIsCreatedLocal == true)
				{
					m_scoMainConnection.Open();
				}
				else
				{
					// Joins the provider's open transaction so that executing on a connection
					// inside that transaction does not throw, and so that the update is committed
					// or rolled back with that transaction.
					if (m_cpMainConnectionProvider.bIsTransactionPending == true)
					{
						cmdUpdate.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
					}
				}

				// Keeps the row count for callers. An update whose key matches no row is not
				// treated as an error here unless the procedure reports it through @iErrorCode.
				m_iRowsAffected = cmdUpdate.ExecuteNonQuery();
				// A NULL status leaves DBNull in the parameter, and the cast then throws into the
				// catch below.
				m_iErrorCode = (int)cmdUpdate.Parameters["@iErrorCode"].Value;

				if (m_iErrorCode != (int)LLBLError.AllOk)
				{
					// Caught by the surrounding catch and wrapped, so the procedure's code reaches
					// callers only through InnerException.
					throw new System.Exception("Stored Procedure 'pr_dokument_Update' reported the ErrorCode: " + m_iErrorCode.ToString());
				}

				bReturn = true;

			}
			catch (Exception ex)
			{
				// Single exit point for all Update failures, whatever stage they came from, with
				// the original exception kept in InnerException.
				throw new System.Exception("clsDokument::Update::Error occured.", ex);
			}
			finally
			{
				// Closes only a connection this method opened itself; a provider's connection
				// stays open for the rest of its transaction.
				if (m_bMainConnectionIsCreatedLocal == true)
				{
					m_scoMainConnection.Close();
				}
				cmdUpdate.Dispose();
			}
			// Always true when reached; every failure has already left the method by throwing.
			return bReturn;
		}
		

		/// <summary>
		/// Sends only the key to pr_dokument_Delete. The other fields are neither sent nor cleared,
		/// so the object still holds the removed row's values afterwards and could be passed
		/// straight to Insert again.
		/// </summary>
		public override bool Delete()
		{
			// Declared before the try so that the finally block can dispose it after any outcome.
			SqlCommand cmdDelete = new SqlCommand();
			bool bReturn;
			cmdDelete.CommandText = "dbo.[pr_dokument_Delete]";
			cmdDelete.CommandType = CommandType.StoredProcedure;
			cmdDelete.Connection = m_scoMainConnection;

			try
			{
				// The only input; everything else the procedure needs must come from the key value
				// held in m_sDokumentid.
				cmdDelete.Parameters.Add(new SqlParameter("@sdokumentid", SqlDbType.VarChar, 22, ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Proposed, m_sDokumentid));
				// Receives the procedure's status, which is compared with LLBLError.AllOk after
				// execution.
				cmdDelete.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

				// Opens only a locally created connection here; the finally block closes it again.
				if (m_bMainConnectionIsCreatedLocal == true)
				{
					m_scoMainConnection.Open();
				}
				else
				{
					// Attaches the provider's open transaction, so that the delete can still be
					// rolled back together with the rest of that transaction.
					if (m_cpMainConnectionProvider.bIsTransactionPending == true)
					{
						cmdDelete.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
					}
				}

				// The row count is the only place where callers can see whether the key matched
				// anything, because the method does not look at it itself.
				m_iRowsAffected = cmdDelete.ExecuteNonQuery();
				// A DBNull status makes this int cast throw, which the catch then wraps.
				m_iErrorCode = (int)cmdDelete.Parameters["@iErrorCode"].Value;

				if (m_iErrorCode != (int)LLBLError.AllOk)
				{
					// Caught by the catch directly below, so callers see it only as the inner
					// exception of the Delete error.
					throw new System.Exception("Stored Procedure 'pr_dokument_Delete' reported the ErrorCode: " + m_iErrorCode.ToString());
				}

				bReturn = true;

			}
			catch (Exception ex)
			{
				// Every Delete failure is reported under this one message, with the cause kept in
				// InnerException.
				throw new System.Exception("clsDokument::Delete::Error occured.", ex);
			}
			finally
			{
				// Closes only when this object owns the connection; the command is disposed in
				// either case.
				if (m_bMainConnectionIsCreatedLocal == true)
				{
					m_scoMainConnection.Close();
				}
				cmdDelete.Dispose();
			}
			// Always true here; failures never reach this line.
			return bReturn;
		}
		
		/// <summary>
		/// Loads one document by m_sDokumentid through pr_dokument_SelectOne, copies the first
		/// returned row into the fields, and also returns the whole filled table to the caller.
		/// </summary>
		public override DataTable SelectOne()
		{
			SqlCommand cmdSelectOne = new SqlCommand();
			// The table name is fixed as dokument, so the tables returned by SelectOne and
			// SelectAll carry the same name.
			DataTable dtbResult = new DataTable("dokument");
			// The adapter keeps a reference to the command, so the text, type, connection and
			// parameters set afterwards are what Fill runs.
			SqlDataAdapter adpAdapter = new SqlDataAdapter(cmdSelectOne);

			cmdSelectOne.CommandText = "dbo.[pr_dokument_SelectOne]";
			cmdSelectOne.CommandType = CommandType.StoredProcedure;
			cmdSelectOne.Connection = m_scoMainConnection;

			try
			{
				// The key is the only input, sent at the same VarChar 22 width that Insert, Update
				// and Delete use.
				cmdSelectOne.Parameters.Add(new SqlParameter("@sdokumentid", SqlDbType.VarChar, 22, ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Proposed, m_sDokumentid));
				// Output parameter, read only after Fill has finished reading the result.
				cmdSelectOne.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

				// When the connection is already open, Fill leaves it open, so a local connection
				// opened here stays open until finally closes it.
				if (m_bMainConnectionIsCreatedLocal == true)
				{
					m_scoMainConnection.Open();
				}
				else
				{
					// Joins the provider's transaction, so that the read is issued inside that
					// transaction and sees its uncommitted changes.
					if (m_cpMainConnectionProvider.bIsTransactionPending == true)
					{
						cmdSelectOne.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
					}
				}

				// Fill reads every result row and closes its reader, which is why the output
				// parameter can be read on the next line.
				adpAdapter.Fill(dtbResult);
				// A NULL status arrives as DBNull and makes this cast throw; the catch wraps that,
				// and the fields are left untouched.
				m_iErrorCode = (int)cmdSelectOne.Parameters["@iErrorCode"].Value;

				if (m_iErrorCode != (int)LLBLError.AllOk)
				{
					// Raised before any field is copied, so a failing status never overwrites the
					// object's current values.
					throw new System.Exception("Stored Procedure 'pr_dokument_SelectOne' reported the ErrorCode: " + m_iErrorCode.ToString());
				}

				// When no row matches, every field keeps its previous value and an empty table is
				// returned. Callers must test Rows.Count, not the fields, to detect a missing
				// document. Only row 0 is ever copied.
				if (dtbResult.Rows.Count > 0)
				{
					// The key column is cast without a DBNull test, so a NULL dokumentid in the
					// result throws InvalidCastException instead of producing SqlString.Null.
					m_sDokumentid = (string)dtbResult.Rows[0]["dokumentid"]; // varchar
					// Each nullable column follows this pattern: DBNull becomes SqlInt32.Null;
					// otherwise the boxed value is unboxed as int and converted implicitly to
					// SqlInt32. For example, a stored 42 yields SqlInt32 42 and a NULL yields a
					// field whose IsNull is true. Unboxing needs the column to arrive as exactly
					// int, so any other numeric type would throw.
					m_iMitarbeiternr = (dtbResult.Rows[0]["mitarbeiternr"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["mitarbeiternr"] : SqlInt32.Null); // int
					m_iMitarbeiternr1 = (dtbResult.Rows[0]["mitarbeiternr1"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["mitarbeiternr1"] : SqlInt32.Null); // int
					m_iNrpar00 = (dtbResult.Rows[0]["nrpar00"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["nrpar00"] : SqlInt32.Null); // int
					// Strings use the same pattern: DBNull becomes SqlString.Null, and any other
					// value is cast to string and converted implicitly.
					m_sDokumentidn = (dtbResult.Rows[0]["dokumentidn"]!= System.DBNull.Value ? (string)dtbResult.Rows[0]["dokumentidn"] : SqlString.Null); // varchar
					m_sDokumentname = (dtbResult.Rows[0]["dokumentname"]!= System.DBNull.Value ? (string)dtbResult.Rows[0]["dokumentname"] : SqlString.Null); // varchar
					m_iErsteller = (dtbResult.Rows[0]["ersteller"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["ersteller"] : SqlInt32.Null); // int
					m_iErstellerteam = (dtbResult.Rows[0]["erstellerteam"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["erstellerteam"] : SqlInt32.Null); // int
					// Dates are unboxed as DateTime and converted implicitly to SqlDateTime, so a
					// NULL column still ends as SqlDateTime.Null rather than as a default date.
					m_daErstelltam = (dtbResult.Rows[0]["erstelltam"]!= System.DBNull.Value ? (DateTime)dtbResult.Rows[0]["erstelltam"] : SqlDateTime.Null); // datetime
					m_iMutierer = (dtbResult.Rows[0]["mutierer"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["mutierer"] : SqlInt32.Null); // int
					// Reads column mutierertieam; the separate column mutiererteam is read into
					// m_iMutiererteam further down, matching the two parameters sent by Insert and
					// Update.
					m_iMutierertieam = (dtbResult.Rows[0]["mutierertieam"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["mutierertieam"] : SqlInt32.Null); // int
					m_daMutiertam = (dtbResult.Rows[0]["mutiertam"]!= System.DBNull.Value ? (DateTime)dtbResult.Rows[0]["mutiertam"] : SqlDateTime.Null); // datetime
					m_sSpeicherort = (dtbResult.Rows[0]["speicherort"]!= System.DBNull.Value ? (string)dtbResult.Rows[0]["speicherort"] : SqlString.Null); // varchar
					// Bit columns are unboxed as bool; a NULL bit yields SqlBoolean.Null, which is
					// neither true nor false.
					m_bGesperrt = (dtbResult.Rows[0]["gesperrt"]!= System.DBNull.Value ? (bool)dtbResult.Rows[0]["gesperrt"] : SqlBoolean.Null); // bit
					m_iGesperrt_durch = (dtbResult.Rows[0]["gesperrt_durch"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["gesperrt_durch"] : SqlInt32.Null); // int
					m_daGesperrtam = (dtbResult.Rows[0]["gesperrtam"]!= System.DBNull.Value ? (DateTime)dtbResult.Rows[0]["gesperrtam"] : SqlDateTime.Null); // datetime
					m_sBezeichnung = (dtbResult.Rows[0]["bezeichnung"]!= System.DBNull.Value ? (string)dtbResult.Rows[0]["bezeichnung"] : SqlString.Null); // varchar
					m_sBemerkung = (dtbResult.Rows[0]["bemerkung"]!= System.DBNull.Value ? (string)dtbResult.Rows[0]["bemerkung"] : SqlString.Null); // varchar
					m_bAuserstuebernahme = (dtbResult.Rows[0]["auserstuebernahme"]!= System.DBNull.Value ? (bool)dtbResult.Rows[0]["auserstuebernahme"] : SqlBoolean.Null); // bit
					m_iDokumenttypnr = (dtbResult.Rows[0]["dokumenttypnr"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["dokumenttypnr"] : SqlInt32.Null); // int
					m_bUnvollstaendig = (dtbResult.Rows[0]["unvollstaendig"]!= System.DBNull.Value ? (bool)dtbResult.Rows[0]["unvollstaendig"] : SqlBoolean.Null); // bit
					m_sBemerkunguvm = (dtbResult.Rows[0]["bemerkunguvm"]!= System.DBNull.Value ? (string)dtbResult.Rows[0]["bemerkunguvm"] : SqlString.Null); // varchar
					m_bBereit_zur_archivierung = (dtbResult.Rows[0]["bereit_zur_archivierung"]!= System.DBNull.Value ? (bool)dtbResult.Rows[0]["bereit_zur_archivierung"] : SqlBoolean.Null); // bit
					m_bAusgangsarchiviert = (dtbResult.Rows[0]["ausgangsarchiviert"]!= System.DBNull.Value ? (bool)dtbResult.Rows[0]["ausgangsarchiviert"] : SqlBoolean.Null); // bit
					m_daDatum_ausgangsarchivierung = (dtbResult.Rows[0]["datum_ausgangsarchivierung"]!= System.DBNull.Value ? (DateTime)dtbResult.Rows[0]["datum_ausgangsarchivierung"] : SqlDateTime.Null); // datetime
					m_iMa_ausgangsarchivierung = (dtbResult.Rows[0]["ma_ausgangsarchivierung"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["ma_ausgangsarchivierung"] : SqlInt32.Null); // int
					m_bZu_retournieren = (dtbResult.Rows[0]["zu_retournieren"]!= System.DBNull.Value ? (bool)dtbResult.Rows[0]["zu_retournieren"] : SqlBoolean.Null); // bit
					m_bEingangsarchiviert = (dtbResult.Rows[0]["eingangsarchiviert"]!= System.DBNull.Value ? (bool)dtbResult.Rows[0]["eingangsarchiviert"] : SqlBoolean.Null); // bit
					m_daDatum_eingangsarchivierung = (dtbResult.Rows[0]["datum_eingangsarchivierung"]!= System.DBNull.Value ? (DateTime)dtbResult.Rows[0]["datum_eingangsarchivierung"] : SqlDateTime.Null); // datetime
					m_iMa_eingangsarchivierung = (dtbResult.Rows[0]["ma_eingangsarchivierung"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["ma_eingangsarchivierung"] : SqlInt32.Null); // int
					m_iStatus_edoka_batch_ausgang = (dtbResult.Rows[0]["status_edoka_batch_ausgang"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["status_edoka_batch_ausgang"] : SqlInt32.Null); // int
					m_iStatus_edoka_batch_eingang = (dtbResult.Rows[0]["status_edoka_batch_eingang"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["status_edoka_batch_eingang"] : SqlInt32.Null); // int
					m_sLoeschgrund = (dtbResult.Rows[0]["loeschgrund"]!= System.DBNull.Value ? (string)dtbResult.Rows[0]["loeschgrund"] : SqlString.Null); // varchar
					m_iColdstatus = (dtbResult.Rows[0]["coldstatus"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["coldstatus"] : SqlInt32.Null); // int
					// The value can be up to 1024 characters, matching the width Insert and Update
					// use for it.
					m_sVersandadresse = (dtbResult.Rows[0]["versandadresse"]!= System.DBNull.Value ? (string)dtbResult.Rows[0]["versandadresse"] : SqlString.Null); // varchar
					m_iBarcodenr = (dtbResult.Rows[0]["barcodenr"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["barcodenr"] : SqlInt32.Null); // int
					m_sColddokumentid = (dtbResult.Rows[0]["colddokumentid"]!= System.DBNull.Value ? (string)dtbResult.Rows[0]["colddokumentid"] : SqlString.Null); // varchar
					m_bAmsdokument = (dtbResult.Rows[0]["amsdokument"]!= System.DBNull.Value ? (bool)dtbResult.Rows[0]["amsdokument"] : SqlBoolean.Null); // bit
					m_iVerantwortlich = (dtbResult.Rows[0]["verantwortlich"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["verantwortlich"] : SqlInt32.Null); // int
					m_iZustaendiger = (dtbResult.Rows[0]["zustaendiger"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["zustaendiger"] : SqlInt32.Null); // int
					m_iUnterschriftlinks = (dtbResult.Rows[0]["unterschriftlinks"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["unterschriftlinks"] : SqlInt32.Null); // int
					m_iUnterschriftrechts = (dtbResult.Rows[0]["unterschriftrechts"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["unterschriftrechts"] : SqlInt32.Null); // int
					m_iPostzustellung = (dtbResult.Rows[0]["postzustellung"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["postzustellung"] : SqlInt32.Null); // int
					m_bAktiv = (dtbResult.Rows[0]["aktiv"]!= System.DBNull.Value ? (bool)dtbResult.Rows[0]["aktiv"] : SqlBoolean.Null); // bit
					m_iStatusnr = (dtbResult.Rows[0]["statusnr"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["statusnr"] : SqlInt32.Null); // int
					m_bZustaendig_kube = (dtbResult.Rows[0]["zustaendig_kube"]!= System.DBNull.Value ? (bool)dtbResult.Rows[0]["zustaendig_kube"] : SqlBoolean.Null); // bit
					m_sZustelladresse = (dtbResult.Rows[0]["zustelladresse"]!= System.DBNull.Value ? (string)dtbResult.Rows[0]["zustelladresse"] : SqlString.Null); // varchar
					m_bVertraulich = (dtbResult.Rows[0]["vertraulich"]!= System.DBNull.Value ? (bool)dtbResult.Rows[0]["vertraulich"] : SqlBoolean.Null); // bit
					m_daErstellungsdatum = (dtbResult.Rows[0]["erstellungsdatum"]!= System.DBNull.Value ? (DateTime)dtbResult.Rows[0]["erstellungsdatum"] : SqlDateTime.Null); // datetime
					m_daArchivierungsdatum = (dtbResult.Rows[0]["archivierungsdatum"]!= System.DBNull.Value ? (DateTime)dtbResult.Rows[0]["archivierungsdatum"] : SqlDateTime.Null); // datetime
					m_daTermin = (dtbResult.Rows[0]["termin"]!= System.DBNull.Value ? (DateTime)dtbResult.Rows[0]["termin"] : SqlDateTime.Null); // datetime
					m_iMutiererteam = (dtbResult.Rows[0]["mutiererteam"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["mutiererteam"] : SqlInt32.Null); // int
					m_sAnredezustelladresse = (dtbResult.Rows[0]["anredezustelladresse"]!= System.DBNull.Value ? (string)dtbResult.Rows[0]["anredezustelladresse"] : SqlString.Null); // varchar
					m_iDokdurchkubeweitergegeben = (dtbResult.Rows[0]["dokdurchkubeweitergegeben"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["dokdurchkubeweitergegeben"] : SqlInt32.Null); // int
					// Column names are looked up by string on every access, and each lookup runs
					// twice per column (once for the test and once for the value). A name that is
					// missing from the result set throws, and the catch wraps that.
					m_iBck = (dtbResult.Rows[0]["bck"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["bck"] : SqlInt32.Null); // int
					m_iBearbeitungszeit_in_minuten = (dtbResult.Rows[0]["bearbeitungszeit_in_minuten"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["bearbeitungszeit_in_minuten"] : SqlInt32.Null); // int
					m_iMonierung_in_tagen = (dtbResult.Rows[0]["monierung_in_tagen"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["monierung_in_tagen"] : SqlInt32.Null); // int
					m_iAufbewahrung_elektronisch = (dtbResult.Rows[0]["aufbewahrung_elektronisch"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["aufbewahrung_elektronisch"] : SqlInt32.Null); // int
					m_iAufbewahrung_phaysisch = (dtbResult.Rows[0]["aufbewahrung_phaysisch"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["aufbewahrung_phaysisch"] : SqlInt32.Null); // int
					m_iIn_edoka_datenbank = (dtbResult.Rows[0]["in_edoka_datenbank"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["in_edoka_datenbank"] : SqlInt32.Null); // int
					m_iBearbeitung_nach_abschluss = (dtbResult.Rows[0]["bearbeitung_nach_abschluss"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["bearbeitung_nach_abschluss"] : SqlInt32.Null); // int
					m_sColdfolder = (dtbResult.Rows[0]["coldfolder"]!= System.DBNull.Value ? (string)dtbResult.Rows[0]["coldfolder"] : SqlString.Null); // varchar
					m_sColdschema = (dtbResult.Rows[0]["coldschema"]!= System.DBNull.Value ? (string)dtbResult.Rows[0]["coldschema"] : SqlString.Null); // varchar
					m_daErinnerungam = (dtbResult.Rows[0]["erinnerungam"]!= System.DBNull.Value ? (DateTime)dtbResult.Rows[0]["erinnerungam"] : SqlDateTime.Null); // datetime
					// The column names here keep the mixed case of the result set (FANummer1,
					// FAStatuswechsel, BedRDokumentid), unlike the lower-case names used for most
					// other columns.
					m_sFANummer1 = (dtbResult.Rows[0]["FANummer1"]!= System.DBNull.Value ? (string)dtbResult.Rows[0]["FANummer1"] : SqlString.Null); // varchar
					m_sFANummer2 = (dtbResult.Rows[0]["FANummer2"]!= System.DBNull.Value ? (string)dtbResult.Rows[0]["FANummer2"] : SqlString.Null); // varchar
					m_bFapartnerwechsel = (dtbResult.Rows[0]["fapartnerwechsel"]!= System.DBNull.Value ? (bool)dtbResult.Rows[0]["fapartnerwechsel"] : SqlBoolean.Null); // bit
					m_bFAStatuswechsel = (dtbResult.Rows[0]["FAStatuswechsel"]!= System.DBNull.Value ? (bool)dtbResult.Rows[0]["FAStatuswechsel"] : SqlBoolean.Null); // bit
					m_bFAVerantwortlicherwechsel = (dtbResult.Rows[0]["FAVerantwortlicherwechsel"]!= System.DBNull.Value ? (bool)dtbResult.Rows[0]["FAVerantwortlicherwechsel"] : SqlBoolean.Null); // bit
					m_sBedRDokumentid = (dtbResult.Rows[0]["BedRDokumentid"]!= System.DBNull.Value ? (string)dtbResult.Rows[0]["BedRDokumentid"] : SqlString.Null); // varchar
					m_bBedRRetourniert = (dtbResult.Rows[0]["BedRRetourniert"]!= System.DBNull.Value ? (bool)dtbResult.Rows[0]["BedRRetourniert"] : SqlBoolean.Null); // bit
					m_iBRVernichtungnachTagen = (dtbResult.Rows[0]["BRVernichtungnachTagen"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["BRVernichtungnachTagen"] : SqlInt32.Null); // int
					m_bOfficedokumentgeloescht = (dtbResult.Rows[0]["officedokumentgeloescht"]!= System.DBNull.Value ? (bool)dtbResult.Rows[0]["officedokumentgeloescht"] : SqlBoolean.Null); // bit
					m_sFanummer3 = (dtbResult.Rows[0]["fanummer3"]!= System.DBNull.Value ? (string)dtbResult.Rows[0]["fanummer3"] : SqlString.Null); // varchar
					m_sVvnr = (dtbResult.Rows[0]["vvnr"]!= System.DBNull.Value ? (string)dtbResult.Rows[0]["vvnr"] : SqlString.Null); // varchar
					m_iAnzeigeStatus = (dtbResult.Rows[0]["AnzeigeStatus"]!= System.DBNull.Value ? (int)dtbResult.Rows[0]["AnzeigeStatus"] : SqlInt32.Null); // int
					m_bBl_scan = (dtbResult.Rows[0]["bl_scan"]!= System.DBNull.Value ? (bool)dtbResult.Rows[0]["bl_scan"] : SqlBoolean.Null); // bit
					// Last column copied. The fields from dokumentid to bldossier now mirror row
					// 0, and nothing else in the object changes.
					m_bBldossier = (dtbResult.Rows[0]["bldossier"]!= System.DBNull.Value ? (bool)dtbResult.Rows[0]["bldossier"] : SqlBoolean.Null); // bit
				}

				// Returned from inside the try, so the finally block still closes a local
				// connection and disposes the command and adapter before the caller receives the
				// table; the rows stay available because the DataTable holds them in memory.
				return dtbResult;

			}
			catch (Exception ex)
			{
				// Any failure, including a failed cast while fields are being copied, is wrapped
				// here. Fields assigned before the failing column already hold the new row's
				// values.
				throw new System.Exception("clsDokument::SelectOne::Error occured.", ex);
			}
			finally
			{
				// Closes only a connection this object created; a provider's connection remains
				// open for its transaction.
				if (m_bMainConnectionIsCreatedLocal == true)
				{
					m_scoMainConnection.Close();
				}
				// Both the command and the adapter built around it are disposed, after both
				// success and failure.
				cmdSelectOne.Dispose();
				adpAdapter.Dispose();
			}
		}

		public override DataTable SelectAll()
		{
			SqlCommand cmdSelectAll = new SqlCommand();
			DataTable dtbResult = new DataTable("dokument");
			// As in SelectOne, the adapter holds the command reference, so the configuration that
			// follows applies to its Fill.
			SqlDataAdapter adpAdapter = new SqlDataAdapter(cmdSelectAll);

			cmdSelectAll.CommandText = "dbo.[pr_dokument_SelectAll]";
			cmdSelectAll.CommandType = CommandType.StoredProcedure;
			cmdSelectAll.Connection = m_scoMainConnection;

			try
			{
				// The only parameter: the procedure takes no filter here, and its status comes
				// back through this output.
				cmdSelectAll.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

				// Only a locally created connection is opened; Fill does not close a connection
				// that was already open, so finally handles the close.
				if (m_bMainConnectionIsCreatedLocal == true)
				{
					m_scoMainConnection.Open();
				}
				else
				{
					// Attaches the provider's transaction so that the read runs inside it.
					if (m_cpMainConnectionProvider.bIsTransactionPending == true)
					{
						cmdSelectAll.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
					}
				}
				
				// Loads all rows into memory at once; the table's column set is whatever the
				// procedure returns, and the fields are not filled from it.
				adpAdapter.Fill(dtbResult);
				// Readable because Fill has closed its reader. A NULL status throws on the cast
				// and is wrapped below.
				m_iErrorCode = (int)cmdSelectAll.Parameters["@iErrorCode"].Value;

				if (m_iErrorCode != (int)LLBLError.AllOk)
				{
					// Caught immediately by the catch below, so the code reaches callers only as
					// an inner exception.
					throw new System.Exception("Stored Procedure 'pr_dokument_SelectAll' reported the ErrorCode: " + m_iErrorCode.ToString());
				}

				// Returned from within the try; the finally block still runs before the caller
				// gets the table.
				return dtbResult;

			}
			catch (Exception ex)
			{
				// All SelectAll failures share this message, and the cause is kept in
				// InnerException.
				throw new System.Exception("clsDokument::SelectAll::Error occured.", ex);
			}
			finally
			{
				// Closes a local connection after both success and failure, then disposes the
				// command and adapter.
				if (m_bMainConnectionIsCreatedLocal == true)
				{
					m_scoMainConnection.Close();
				}
				cmdSelectAll.Dispose();
				adpAdapter.Dispose();
			}
		}
		#endregion

		#region Properties;

		/// <summary>
		/// The only property with a check, matching the key parameter that each keyed method builds
		/// with the nullable flag false.
		/// </summary>
		public SqlString sDokumentid
		{
			get { return m_sDokumentid; }
			set 
			{ 
				// Tests IsNull because SqlString is a struct and cannot be compared with null; any
				// non-null SqlString passes, whatever its content.
				if (value.IsNull == true)
				{
					// The exception's ParamName is sDokumentid, and the field keeps its previous
					// value because the assignment below is skipped.
					throw new ArgumentOutOfRangeException("sDokumentid", "sDokumentid can't be NULL");
				}
				// Values assigned here take effect at the next Insert, Update, Delete or
				// SelectOne, all of which read this field when they build @sdokumentid.
				m_sDokumentid = value; 
			}
		}
		/// <summary>
		/// The properties from here on are plain pass-throughs with no check: Null and any length
		/// or range are accepted, and the value is sent as it is by the next Insert or Update.
		/// </summary>
		public SqlInt32 iMitarbeiternr
		{
			get { return m_iMitarbeiternr; }
			set { m_iMitarbeiternr = value; }
		}
		public SqlInt32 iMitarbeiternr1
		{
			get { return m_iMitarbeiternr1; }
			set { m_iMitarbeiternr1 = value; }
		}
		public SqlInt32 iNrpar00
		{
			get { return m_iNrpar00; }
			set { m_iNrpar00 = value; }
		}
		public SqlString sDokumentidn
		{
			get { return m_sDokumentidn; }
			set { m_sDokumentidn = value; }
		}
		public SqlString sDokumentname
		{
			get { return m_sDokumentname; }
			set { m_sDokumentname = value; }
		}
		public SqlInt32 iErsteller
		{
			get { return m_iErsteller; }
			set { m_iErsteller = value; }
		}
		public SqlInt32 iErstellerteam
		{
			get { return m_iErstellerteam; }
			set { m_iErstellerteam = value; }
		}
		/// <summary>
		/// An assigned DateTime converts implicitly to SqlDateTime, and that conversion throws if
		/// the date falls outside SqlDateTime's range, before the setter body runs.
		/// </summary>
		public SqlDateTime daErstelltam
		{
			get { return m_daErstelltam; }
			set { m_daErstelltam = value; }
		}
		public SqlInt32 iMutierer
		{
			get { return m_iMutierer; }
			set { m_iMutierer = value; }
		}
		/// <summary>
		/// Writes m_iMutierertieam only; iMutiererteam is a separate property over a separate
		/// field, and both are sent by Insert and Update.
		/// </summary>
		public SqlInt32 iMutierertieam
		{
			get { return m_iMutierertieam; }
			set { m_iMutierertieam = value; }
		}
		public SqlDateTime daMutiertam
		{
			get { return m_daMutiertam; }
			set { m_daMutiertam = value; }
		}
		public SqlString sSpeicherort
		{
			get { return m_sSpeicherort; }
			set { m_sSpeicherort = value; }
		}
		public SqlBoolean bGesperrt
		{
			get { return m_bGesperrt; }
			set { m_bGesperrt = value; }
		}
		public SqlInt32 iGesperrt_durch
		{
			get { return m_iGesperrt_durch; }
			set { m_iGesperrt_durch = value; }
		}
		public SqlDateTime daGesperrtam
		{
			get { return m_daGesperrtam; }
			set { m_daGesperrtam = value; }
		}
		public SqlString sBezeichnung
		{
			get { return m_sBezeichnung; }
			set { m_sBezeichnung = value; }
		}
		public SqlString sBemerkung
		{
			get { return m_sBemerkung; }
			set { m_sBemerkung = value; }
		}
		public SqlBoolean bAuserstuebernahme
		{
			get { return m_bAuserstuebernahme; }
			set { m_bAuserstuebernahme = value; }
		}
		public SqlInt32 iDokumenttypnr
		{
			get { return m_iDokumenttypnr; }
			set { m_iDokumenttypnr = value; }
		}
		public SqlBoolean bUnvollstaendig
		{
			get { return m_bUnvollstaendig; }
			set { m_bUnvollstaendig = value; }
		}
		public SqlString sBemerkunguvm
		{
			get { return m_sBemerkunguvm; }
			set { m_sBemerkunguvm = value; }
		}
		public SqlBoolean bBereit_zur_archivierung
		{
			get { return m_bBereit_zur_archivierung; }
			set { m_bBereit_zur_archivierung = value; }
		}
		public SqlBoolean bAusgangsarchiviert
		{
			get { return m_bAusgangsarchiviert; }
			set { m_bAusgangsarchiviert = value; }
		}
		public SqlDateTime daDatum_ausgangsarchivierung
		{
			get { return m_daDatum_ausgangsarchivierung; }
			set { m_daDatum_ausgangsarchivierung = value; }
		}
		public SqlInt32 iMa_ausgangsarchivierung
		{
			get { return m_iMa_ausgangsarchivierung; }
			set { m_iMa_ausgangsarchivierung = value; }
		}
		public SqlBoolean bZu_retournieren
		{
			get { return m_bZu_retournieren; }
			set { m_bZu_retournieren = value; }
		}
		public SqlBoolean bEingangsarchiviert
		{
			get { return m_bEingangsarchiviert; }
			set { m_bEingangsarchiviert = value; }
		}
		public SqlDateTime daDatum_eingangsarchivierung
		{
			get { return m_daDatum_eingangsarchivierung; }
			set { m_daDatum_eingangsarchivierung = value; }
		}
		public SqlInt32 iMa_eingangsarchivierung
		{
			get { return m_iMa_eingangsarchivierung; }
			set { m_iMa_eingangsarchivierung = value; }
		}
		public SqlInt32 iStatus_edoka_batch_ausgang
		{
			get { return m_iStatus_edoka_batch_ausgang; }
			set { m_iStatus_edoka_batch_ausgang = value; }
		}
		public SqlInt32 iStatus_edoka_batch_eingang
		{
			get { return m_iStatus_edoka_batch_eingang; }
			set { m_iStatus_edoka_batch_eingang = value; }
		}
		public SqlString sLoeschgrund
		{
			get { return m_sLoeschgrund; }
			set { m_sLoeschgrund = value; }
		}
		public SqlInt32 iColdstatus
		{
			get { return m_iColdstatus; }
			set { m_iColdstatus = value; }
		}
		/// <summary>
		/// Accepts text of any length; the parameter built from it in Insert and Update is declared
		/// with size 1024.
		/// </summary>
		public SqlString sVersandadresse
		{
			get { return m_sVersandadresse; }
			set { m_sVersandadresse = value; }
		}
		public SqlInt32 iBarcodenr
		{
			get { return m_iBarcodenr; }
			set { m_iBarcodenr = value; }
		}
		public SqlString sColddokumentid
		{
			get { return m_sColddokumentid; }
			set { m_sColddokumentid = value; }
		}
		public SqlBoolean bAmsdokument
		{
			get { return m_bAmsdokument; }
			set { m_bAmsdokument = value; }
		}
		public SqlInt32 iVerantwortlich
		{
			get { return m_iVerantwortlich; }
			set { m_iVerantwortlich = value; }
		}
		public SqlInt32 iZustaendiger
		{
			get { return m_iZustaendiger; }
			set { m_iZustaendiger = value; }
		}
		public SqlInt32 iUnterschriftlinks
		{
			get { return m_iUnterschriftlinks; }
			set { m_iUnterschriftlinks = value; }
		}
		public SqlInt32 iUnterschriftrechts
		{
			get { return m_iUnterschriftrechts; }
			set { m_iUnterschriftrechts = value; }
		}
		public SqlInt32 iPostzustellung
		{
			get { return m_iPostzustellung; }
			set { m_iPostzustellung = value; }
		}
		public SqlBoolean bAktiv
		{
			get { return m_bAktiv; }
			set { m_bAktiv = value; }
		}
		public SqlInt32 iStatusnr
		{
			get { return m_iStatusnr; }
			set { m_iStatusnr = value; }
		}
		public SqlBoolean bZustaendig_kube
		{
			get { return m_bZustaendig_kube; }
			set { m_bZustaendig_kube = value; }
		}
		public SqlString sZustelladresse
		{
			get { return m_sZustelladresse; }
			set { m_sZustelladresse = value; }
		}
		public SqlBoolean bVertraulich
		{
			get { return m_bVertraulich; }
			set { m_bVertraulich = value; }
		}
		public SqlDateTime daErstellungsdatum
		{
			get { return m_daErstellungsdatum; }
			set { m_daErstellungsdatum = value; }
		}
		public SqlDateTime daArchivierungsdatum
		{
			get { return m_daArchivierungsdatum; }
			set { m_daArchivierungsdatum = value; }
		}
		public SqlDateTime daTermin
		{
			get { return m_daTermin; }
			set { m_daTermin = value; }
		}
		public SqlInt32 iMutiererteam
		{
			get { return m_iMutiererteam; }
			set { m_iMutiererteam = value; }
		}
		public SqlString sAnredezustelladresse
		{
			get { return m_sAnredezustelladresse; }
			set { m_sAnredezustelladresse = value; }
		}
		public SqlInt32 iDokdurchkubeweitergegeben
		{
			get { return m_iDokdurchkubeweitergegeben; }
			set { m_iDokdurchkubeweitergegeben = value; }
		}
		public SqlInt32 iBck
		{
			get { return m_iBck; }
			set { m_iBck = value; }
		}
		public SqlInt32 iBearbeitungszeit_in_minuten
		{
			get { return m_iBearbeitungszeit_in_minuten; }
			set { m_iBearbeitungszeit_in_minuten = value; }
		}
		public SqlInt32 iMonierung_in_tagen
		{
			get { return m_iMonierung_in_tagen; }
			set { m_iMonierung_in_tagen = value; }
		}
		public SqlInt32 iAufbewahrung_elektronisch
		{
			get { return m_iAufbewahrung_elektronisch; }
			set { m_iAufbewahrung_elektronisch = value; }
		}
		public SqlInt32 iAufbewahrung_phaysisch
		{
			get { return m_iAufbewahrung_phaysisch; }
			set { m_iAufbewahrung_phaysisch = value; }
		}
		public SqlInt32 iIn_edoka_datenbank
		{
			get { return m_iIn_edoka_datenbank; }
			set { m_iIn_edoka_datenbank = value; }
		}
		public SqlInt32 iBearbeitung_nach_abschluss
		{
			get { return m_iBearbeitung_nach_abschluss; }
			set { m_iBearbeitung_nach_abschluss = value; }
		}
		public SqlString sColdfolder
		{
			get { return m_sColdfolder; }
			set { m_sColdfolder = value; }
		}
		public SqlString sColdschema
		{
			get { return m_sColdschema; }
			set { m_sColdschema = value; }
		}
		public SqlDateTime daErinnerungam
		{
			get { return m_daErinnerungam; }
			set { m_daErinnerungam = value; }
		}
		public SqlString sFANummer1
		{
			get { return m_sFANummer1; }
			set { m_sFANummer1 = value; }
		}
		public SqlString sFANummer2
		{
			get { return m_sFANummer2; }
			set { m_sFANummer2 = value; }
		}
		public SqlBoolean bFapartnerwechsel
		{
			get { return m_bFapartnerwechsel; }
			set { m_bFapartnerwechsel = value; }
		}
		public SqlBoolean bFAStatuswechsel
		{
			get { return m_bFAStatuswechsel; }
			set { m_bFAStatuswechsel = value; }
		}
		public SqlBoolean bFAVerantwortlicherwechsel
		{
			get { return m_bFAVerantwortlicherwechsel; }
			set { m_bFAVerantwortlicherwechsel = value; }
		}
		/// <summary>
		/// Has no null check, unlike sDokumentid, even though both use a VarChar 22 parameter.
		/// </summary>
		public SqlString sBedRDokumentid
		{
			get { return m_sBedRDokumentid; }
			set { m_sBedRDokumentid = value; }
		}
		public SqlBoolean bBedRRetourniert
		{
			get { return m_bBedRRetourniert; }
			set { m_bBedRRetourniert = value; }
		}
		public SqlInt32 iBRVernichtungnachTagen
		{
			get { return m_iBRVernichtungnachTagen; }
			set { m_iBRVernichtungnachTagen = value; }
		}
		public SqlBoolean bOfficedokumentgeloescht
		{
			get { return m_bOfficedokumentgeloescht; }
			set { m_bOfficedokumentgeloescht = value; }
		}
		public SqlString sFanummer3
		{
			get { return m_sFanummer3; }
			set { m_sFanummer3 = value; }
		}
		public SqlString sVvnr
		{
			get { return m_sVvnr; }
			set { m_sVvnr = value; }
		}
		public SqlInt32 iAnzeigeStatus
		{
			get { return m_iAnzeigeStatus; }
			set { m_iAnzeigeStatus = value; }
		}
		public SqlBoolean bBl_scan
		{
			get { return m_bBl_scan; }
			set { m_bBl_scan = value; }
		}
		public SqlBoolean bBldossier
		{
			get { return m_bBldossier; }
			set { m_bBldossier = value; }
		}
		/// <summary>
		/// Backed by m_iNoEdit alone; the value lives only in this object.
		/// </summary>
		public SqlInt32 iNoEdit
		{
			get { return m_iNoEdit; }
			set { m_iNoEdit = value; }
		}
		#endregion Properties;
	}
}
