/*
 * Maps one partner row to a set of SqlTypes fields and moves it to and from SQL Server through
 * five stored procedures. Callers set the properties and then call Insert or Update, which send
 * every field as a named parameter. Delete and SelectOne send only NRPAR00, and SelectOne copies
 * the first returned row back into the fields; SelectAll returns every row as a DataTable and
 * leaves the fields alone. Each call uses the connection, the transaction provider and the
 * m_iErrorCode and m_iRowsAffected slots of clsDBInteractionBase. It opens and closes the
 * connection only when that base marks it as created locally, and it turns any error code other
 * than LLBLError.AllOk, or any ADO.NET failure, into a wrapped Exception.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace edoka_dms
{
	/// <summary>
	/// One instance is one row buffer. To reuse it for another row, every field must be overwritten
	/// or reloaded, because a SelectOne that finds no row leaves the old values in place. The
	/// connection fields and the result fields used below come from clsDBInteractionBase.
	/// </summary>
	public class clsPartner : clsDBInteractionBase
	{
		#region Member Variables

		/// <summary>
		/// Saldiert and CDVSA00 are the two flags whose setters reject SQL NULL and whose SelectOne
		/// reads skip the DBNull check; IsPerson and Boersenkotiert below accept NULL in both
		/// places.
		/// </summary>
		private SqlBoolean m_bSaldiert;
		private SqlBoolean m_bCDVSA00;
		private SqlBoolean m_bBoersenkotiert;
		private SqlBoolean m_bIsPerson;
		/// <summary>
		/// SqlDateTime only covers the SQL Server datetime range, so assigning a DateTime outside
		/// it throws at the conversion, before any command runs.
		/// </summary>
		private SqlDateTime m_daValidto;
		private SqlDateTime m_daRate_intl_date;
		private SqlDateTime m_daGebGruendDat;
		private SqlInt32 m_iNRNAT01;
		private SqlInt32 m_iAZEPL00;
		private SqlInt32 m_iNRDOM00;
		private SqlInt32 m_iNRBEU01;
		private SqlInt32 m_iNRBEU02;
		private SqlInt32 m_iNRFOG012;
		/// <summary>
		/// This is the only input that Delete and SelectOne send. Its setter rejects NULL, and
		/// SelectOne reads it without a DBNull check, so after a successful load it holds a value.
		/// </summary>
		private SqlInt32 m_iNRPAR00;
		private SqlInt32 m_iLegal_form_id;
		private SqlInt32 m_iSector_id;
		private SqlInt32 m_iRate_intl_id;
		private SqlString m_sCDBAL00;
		private SqlString m_sCDVIG00;
		private SqlString m_sTXADZ071;
		private SqlString m_sSAVRS00;
		private SqlString m_sTSMUT00;
		private SqlString m_sIDMSG00;
		private SqlString m_sTXRes00;
		private SqlString m_sCDNOG01;
		private SqlString m_sCDPAW00;
		private SqlString m_sKurzname_Stamm;
		private SqlString m_sVDMUTER;
		private SqlString m_sTXADZ061;
		private SqlString m_sTXADZ041;
		private SqlString m_sTXADZ031;
		private SqlString m_sDMMSG00;
		private SqlString m_sZTMSG00;
		private SqlString m_sBEPGM00;
		private SqlString m_sCDBNK00;
		private SqlString m_sBKPAR00;
		private SqlString m_sBEBAN012;
		private SqlString m_sNRFOG022;
		private SqlString m_sBEBAN022;
		private SqlString m_sTXADZ012;
		private SqlString m_sTXADZ022;
		private SqlString m_sTXADZ032;
		private SqlString m_sTXADZ042;
		private SqlString m_sTXADZ052;
		private SqlString m_sTXADZ062;
		private SqlString m_sTXADZ072;
		private SqlString m_sNRPARAD;
		private SqlString m_sNRADR00;
		private SqlString m_sNRFOG011;
		private SqlString m_sBEBAN011;
		private SqlString m_sNRFOG21;
		private SqlString m_sBEBAN21;
		private SqlString m_sTXADZ011;
		private SqlString m_sTXADZ021;
		private SqlString m_sTXADZ051;
		/// <summary>
		/// This is the only string sent as NVarChar with size -1, that is nvarchar(max); every
		/// other string goes as VarChar with a fixed size that caps what reaches the procedure.
		/// </summary>
		private SqlString m_sName_formated;

		#endregion

		#region Constructor

		/// <summary>
		/// Sets nothing, so every field starts in the SQL null state of its SqlTypes struct. An
		/// Insert before any property is set sends NULL for every input, and the three fields whose
		/// setters refuse NULL can only leave that state through those setters or through
		/// SelectOne.
		/// </summary>
		public clsPartner()
		{
		}

		#endregion
    
		#region Methods


		public override Boolean Insert()
		{
			// The command is created outside the try so that the finally block can always dispose
			// it.
			SqlCommand cmdInsert = new SqlCommand();
      
			cmdInsert.CommandText = "dbo.[pr_Partner_Insert]";
			cmdInsert.CommandType = CommandType.StoredProcedure;
			// The base connection is used as it is; whether it is already open depends on the
			// ownership branch further down.
			cmdInsert.Connection = m_scoMainConnection;

			try
			{
				// Parameters reach a stored procedure by name, so their order here does not matter
				// to SQL Server. SqlString.Null is sent as SQL NULL. The Size argument limits what
				// is transmitted for VarChar; for example, a 10-character value for @sIDMSG00,
				// whose size is 8, reaches the procedure as its first 8 characters.
				cmdInsert.Parameters.Add(new SqlParameter("@sIDMSG00", SqlDbType.VarChar, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sIDMSG00));
				cmdInsert.Parameters.Add(new SqlParameter("@sDMMSG00", SqlDbType.VarChar, 50, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sDMMSG00));
				cmdInsert.Parameters.Add(new SqlParameter("@sZTMSG00", SqlDbType.VarChar, 12, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sZTMSG00));
				cmdInsert.Parameters.Add(new SqlParameter("@sBEPGM00", SqlDbType.VarChar, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBEPGM00));
				cmdInsert.Parameters.Add(new SqlParameter("@sCDBNK00", SqlDbType.VarChar, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sCDBNK00));
				// @iNRPAR00 is passed as an input even on insert, so the caller sets iNRPAR00
				// before calling. This Int parameter is flagged non-nullable, matching the setter
				// that refuses NULL.
				cmdInsert.Parameters.Add(new SqlParameter("@iNRPAR00", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iNRPAR00));
				cmdInsert.Parameters.Add(new SqlParameter("@sBKPAR00", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBKPAR00));
				cmdInsert.Parameters.Add(new SqlParameter("@iNRFOG012", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iNRFOG012));
				cmdInsert.Parameters.Add(new SqlParameter("@sBEBAN012", SqlDbType.VarChar, 150, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBEBAN012));
				cmdInsert.Parameters.Add(new SqlParameter("@sNRFOG022", SqlDbType.VarChar, 35, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sNRFOG022));
				cmdInsert.Parameters.Add(new SqlParameter("@sBEBAN022", SqlDbType.VarChar, 150, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBEBAN022));
				cmdInsert.Parameters.Add(new SqlParameter("@sTXADZ012", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ012));
				cmdInsert.Parameters.Add(new SqlParameter("@sTXADZ022", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ022));
				cmdInsert.Parameters.Add(new SqlParameter("@sTXADZ032", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ032));
				cmdInsert.Parameters.Add(new SqlParameter("@sTXADZ042", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ042));
				cmdInsert.Parameters.Add(new SqlParameter("@sTXADZ052", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ052));
				cmdInsert.Parameters.Add(new SqlParameter("@sTXADZ062", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ062));
				cmdInsert.Parameters.Add(new SqlParameter("@sTXADZ072", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ072));
				cmdInsert.Parameters.Add(new SqlParameter("@sNRPARAD", SqlDbType.VarChar, 50, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sNRPARAD));
				cmdInsert.Parameters.Add(new SqlParameter("@sNRADR00", SqlDbType.VarChar, 50, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sNRADR00));
				cmdInsert.Parameters.Add(new SqlParameter("@sNRFOG011", SqlDbType.VarChar, 50, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sNRFOG011));
				cmdInsert.Parameters.Add(new SqlParameter("@sBEBAN011", SqlDbType.VarChar, 150, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBEBAN011));
				// NRFOG21 is capped at 4 characters, far shorter than the other NRFOG values (35
				// and 50), so a longer value arrives cut to 4.
				cmdInsert.Parameters.Add(new SqlParameter("@sNRFOG21", SqlDbType.VarChar, 4, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sNRFOG21));
				cmdInsert.Parameters.Add(new SqlParameter("@sBEBAN21", SqlDbType.VarChar, 150, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBEBAN21));
				cmdInsert.Parameters.Add(new SqlParameter("@sTXADZ011", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ011));
				cmdInsert.Parameters.Add(new SqlParameter("@sTXADZ021", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ021));
				cmdInsert.Parameters.Add(new SqlParameter("@sTXADZ031", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ031));
				cmdInsert.Parameters.Add(new SqlParameter("@sTXADZ041", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ041));
				cmdInsert.Parameters.Add(new SqlParameter("@sTXADZ051", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ051));
				cmdInsert.Parameters.Add(new SqlParameter("@sTXADZ061", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ061));
				cmdInsert.Parameters.Add(new SqlParameter("@sTXADZ071", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ071));
				// CDBAL00, CDVIG00 and SAVRS00 carry a single character each; a value "AB" would
				// arrive as "A".
				cmdInsert.Parameters.Add(new SqlParameter("@sCDBAL00", SqlDbType.VarChar, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sCDBAL00));
				cmdInsert.Parameters.Add(new SqlParameter("@sCDVIG00", SqlDbType.VarChar, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sCDVIG00));
				cmdInsert.Parameters.Add(new SqlParameter("@sSAVRS00", SqlDbType.VarChar, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sSAVRS00));
				// TSMUT00 travels as text limited to 26 characters, not as a date type.
				cmdInsert.Parameters.Add(new SqlParameter("@sTSMUT00", SqlDbType.VarChar, 26, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTSMUT00));
				cmdInsert.Parameters.Add(new SqlParameter("@sVDMUTER", SqlDbType.VarChar, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sVDMUTER));
				cmdInsert.Parameters.Add(new SqlParameter("@sTXRes00", SqlDbType.VarChar, 50, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXRes00));
				// Saldiert and CDVSA00 are the two Bit parameters flagged non-nullable, matching
				// their setters; IsPerson and boersenkotiert further down are flagged nullable.
				cmdInsert.Parameters.Add(new SqlParameter("@bSaldiert", SqlDbType.Bit, 1, ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Proposed, m_bSaldiert));
				cmdInsert.Parameters.Add(new SqlParameter("@iAZEPL00", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iAZEPL00));
				cmdInsert.Parameters.Add(new SqlParameter("@bCDVSA00", SqlDbType.Bit, 1, ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Proposed, m_bCDVSA00));
				// The DateTime parameters get their value from SqlDateTime fields, so
				// SqlDateTime.Null goes out as SQL NULL.
				cmdInsert.Parameters.Add(new SqlParameter("@davalidto", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daValidto));
				cmdInsert.Parameters.Add(new SqlParameter("@iNRDOM00", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iNRDOM00));
				cmdInsert.Parameters.Add(new SqlParameter("@iNRNAT01", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iNRNAT01));
				cmdInsert.Parameters.Add(new SqlParameter("@daGebGruendDat", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daGebGruendDat));
				cmdInsert.Parameters.Add(new SqlParameter("@sCDNOG01", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sCDNOG01));
				cmdInsert.Parameters.Add(new SqlParameter("@sCDPAW00", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sCDPAW00));
				cmdInsert.Parameters.Add(new SqlParameter("@iNRBEU01", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iNRBEU01));
				cmdInsert.Parameters.Add(new SqlParameter("@iNRBEU02", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iNRBEU02));
				cmdInsert.Parameters.Add(new SqlParameter("@sKurzname_Stamm", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sKurzname_Stamm));
				cmdInsert.Parameters.Add(new SqlParameter("@bIsPerson", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bIsPerson));
				cmdInsert.Parameters.Add(new SqlParameter("@bboersenkotiert", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bBoersenkotiert));
				cmdInsert.Parameters.Add(new SqlParameter("@ilegal_form_id", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iLegal_form_id));
				cmdInsert.Parameters.Add(new SqlParameter("@isector_id", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iSector_id));
				cmdInsert.Parameters.Add(new SqlParameter("@irate_intl_id", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iRate_intl_id));
				cmdInsert.Parameters.Add(new SqlParameter("@darate_intl_date", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daRate_intl_date));
				// Size -1 with NVarChar declares nvarchar(max), so this value is not cut down the
				// way the VarChar values are.
				cmdInsert.Parameters.Add(new SqlParameter("@sname_formated", SqlDbType.NVarChar, -1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sName_formated));
				// Output-only: the procedure fills it in, and it is read after execution; the
				// field passed as the value here is not what decides the outcome.
				cmdInsert.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

				// When the base created the connection, this method opens it and the finally block
				// closes it. Otherwise the provider owns the connection, which must already be
				// open, and the command joins the provider's transaction if one is pending.
				// SqlClient refuses to run a command on a connection with an open local
				// transaction unless the command's Transaction is set.
				if (m_bMainConnectionIsCreatedLocal)
				{
					m_scoMainConnection.Open();
				}
				else if (m_cpMainConnectionProvider.bIsTransactionPending)
				{
					cmdInsert.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
				}
        
				// Stores the row count for callers. It is -1 if the procedure suppresses row
				// counts, and it is not used to judge success.
				m_iRowsAffected = cmdInsert.ExecuteNonQuery();
        
				// Output values are available once ExecuteNonQuery returns. The procedure must set
				// @iErrorCode, because a DBNull here fails this unboxing cast and surfaces through
				// the catch below.
				m_iErrorCode = (Int32)cmdInsert.Parameters["@iErrorCode"].Value;
        
				// Any code other than AllOk becomes an Exception carrying the number. Because it
				// is thrown inside the try, the catch wraps it again, so callers find the code in
				// InnerException.Message.
				if (m_iErrorCode != (int)LLBLError.AllOk)
					throw new Exception("Stored Procedure 'pr_Partner_Insert' reported the ErrorCode: " + m_iErrorCode.ToString());

				return true;
			}
			catch (Exception ex)
			{
				// Every failure, including SqlException, a failed cast and the error-code
				// exception, is wrapped in one plain Exception, so a caller that catches
				// SqlException will not see it at the top level. The original error stays in
				// InnerException.
				throw new Exception("clsPartner::Insert::Error occured.", ex);
			}
			finally
			{
				// Runs on both success and failure. Calling Close on a connection that never
				// opened does nothing, so a failed Open does not hide the original exception.
				if (m_bMainConnectionIsCreatedLocal)
				{
					m_scoMainConnection.Close();
				}
        
				// Only the command is disposed. The connection belongs to the base object and is
				// used again by later calls.
				cmdInsert.Dispose();
			}
		}


		/// <summary>
		/// Follows the same flow as Insert but runs pr_Partner_Update with the same full parameter
		/// set. Every field is sent, so one left at SQL null goes out as NULL rather than being
		/// skipped; loading the row with SelectOne first fills every field before a few are
		/// changed.
		/// </summary>
		public override Boolean Update()
		{
			SqlCommand cmdUpdate = new SqlCommand();

			cmdUpdate.CommandText = "dbo.[pr_Partner_Update]";
			cmdUpdate.CommandType = CommandType.StoredProcedure;
			cmdUpdate.Connection = m_scoMainConnection;

			try
			{
				cmdUpdate.Parameters.Add(new SqlParameter("@sIDMSG00", SqlDbType.VarChar, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sIDMSG00));
				cmdUpdate.Parameters.Add(new SqlParameter("@sDMMSG00", SqlDbType.VarChar, 50, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sDMMSG00));
				cmdUpdate.Parameters.Add(new SqlParameter("@sZTMSG00", SqlDbType.VarChar, 12, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sZTMSG00));
				cmdUpdate.Parameters.Add(new SqlParameter("@sBEPGM00", SqlDbType.VarChar, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBEPGM00));
				cmdUpdate.Parameters.Add(new SqlParameter("@sCDBNK00", SqlDbType.VarChar, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sCDBNK00));
				// Sends the same non-null value that Delete and SelectOne use, taken from iNRPAR00
				// as it stands at the moment of the call.
				cmdUpdate.Parameters.Add(new SqlParameter("@iNRPAR00", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iNRPAR00));
				cmdUpdate.Parameters.Add(new SqlParameter("@sBKPAR00", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBKPAR00));
				cmdUpdate.Parameters.Add(new SqlParameter("@iNRFOG012", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iNRFOG012));
				cmdUpdate.Parameters.Add(new SqlParameter("@sBEBAN012", SqlDbType.VarChar, 150, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBEBAN012));
				cmdUpdate.Parameters.Add(new SqlParameter("@sNRFOG022", SqlDbType.VarChar, 35, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sNRFOG022));
				cmdUpdate.Parameters.Add(new SqlParameter("@sBEBAN022", SqlDbType.VarChar, 150, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBEBAN022));
				cmdUpdate.Parameters.Add(new SqlParameter("@sTXADZ012", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ012));
				cmdUpdate.Parameters.Add(new SqlParameter("@sTXADZ022", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ022));
				cmdUpdate.Parameters.Add(new SqlParameter("@sTXADZ032", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ032));
				cmdUpdate.Parameters.Add(new SqlParameter("@sTXADZ042", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ042));
				cmdUpdate.Parameters.Add(new SqlParameter("@sTXADZ052", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ052));
				cmdUpdate.Parameters.Add(new SqlParameter("@sTXADZ062", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ062));
				cmdUpdate.Parameters.Add(new SqlParameter("@sTXADZ072", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ072));
				cmdUpdate.Parameters.Add(new SqlParameter("@sNRPARAD", SqlDbType.VarChar, 50, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sNRPARAD));
				cmdUpdate.Parameters.Add(new SqlParameter("@sNRADR00", SqlDbType.VarChar, 50, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sNRADR00));
				cmdUpdate.Parameters.Add(new SqlParameter("@sNRFOG011", SqlDbType.VarChar, 50, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sNRFOG011));
				cmdUpdate.Parameters.Add(new SqlParameter("@sBEBAN011", SqlDbType.VarChar, 150, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBEBAN011));
				cmdUpdate.Parameters.Add(new SqlParameter("@sNRFOG21", SqlDbType.VarChar, 4, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sNRFOG21));
				cmdUpdate.Parameters.Add(new SqlParameter("@sBEBAN21", SqlDbType.VarChar, 150, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sBEBAN21));
				cmdUpdate.Parameters.Add(new SqlParameter("@sTXADZ011", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ011));
				cmdUpdate.Parameters.Add(new SqlParameter("@sTXADZ021", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ021));
				cmdUpdate.Parameters.Add(new SqlParameter("@sTXADZ031", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ031));
				cmdUpdate.Parameters.Add(new SqlParameter("@sTXADZ041", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ041));
				cmdUpdate.Parameters.Add(new SqlParameter("@sTXADZ051", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ051));
				cmdUpdate.Parameters.Add(new SqlParameter("@sTXADZ061", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ061));
				cmdUpdate.Parameters.Add(new SqlParameter("@sTXADZ071", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXADZ071));
				cmdUpdate.Parameters.Add(new SqlParameter("@sCDBAL00", SqlDbType.VarChar, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sCDBAL00));
				cmdUpdate.Parameters.Add(new SqlParameter("@sCDVIG00", SqlDbType.VarChar, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sCDVIG00));
				cmdUpdate.Parameters.Add(new SqlParameter("@sSAVRS00", SqlDbType.VarChar, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sSAVRS00));
				cmdUpdate.Parameters.Add(new SqlParameter("@sTSMUT00", SqlDbType.VarChar, 26, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTSMUT00));
				cmdUpdate.Parameters.Add(new SqlParameter("@sVDMUTER", SqlDbType.VarChar, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sVDMUTER));
				cmdUpdate.Parameters.Add(new SqlParameter("@sTXRes00", SqlDbType.VarChar, 50, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTXRes00));
				cmdUpdate.Parameters.Add(new SqlParameter("@bSaldiert", SqlDbType.Bit, 1, ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Proposed, m_bSaldiert));
				cmdUpdate.Parameters.Add(new SqlParameter("@iAZEPL00", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iAZEPL00));
				cmdUpdate.Parameters.Add(new SqlParameter("@bCDVSA00", SqlDbType.Bit, 1, ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Proposed, m_bCDVSA00));
				cmdUpdate.Parameters.Add(new SqlParameter("@davalidto", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daValidto));
				cmdUpdate.Parameters.Add(new SqlParameter("@iNRDOM00", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iNRDOM00));
				cmdUpdate.Parameters.Add(new SqlParameter("@iNRNAT01", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iNRNAT01));
				cmdUpdate.Parameters.Add(new SqlParameter("@daGebGruendDat", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daGebGruendDat));
				cmdUpdate.Parameters.Add(new SqlParameter("@sCDNOG01", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sCDNOG01));
				cmdUpdate.Parameters.Add(new SqlParameter("@sCDPAW00", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sCDPAW00));
				cmdUpdate.Parameters.Add(new SqlParameter("@iNRBEU01", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iNRBEU01));
				cmdUpdate.Parameters.Add(new SqlParameter("@iNRBEU02", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iNRBEU02));
				cmdUpdate.Parameters.Add(new SqlParameter("@sKurzname_Stamm", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sKurzname_Stamm));
				cmdUpdate.Parameters.Add(new SqlParameter("@bIsPerson", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bIsPerson));
				cmdUpdate.Parameters.Add(new SqlParameter("@bboersenkotiert", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bBoersenkotiert));
				cmdUpdate.Parameters.Add(new SqlParameter("@ilegal_form_id", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iLegal_form_id));
				cmdUpdate.Parameters.Add(new SqlParameter("@isector_id", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iSector_id));
				cmdUpdate.Parameters.Add(new SqlParameter("@irate_intl_id", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iRate_intl_id));
				cmdUpdate.Parameters.Add(new SqlParameter("@darate_intl_date", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daRate_intl_date));
				cmdUpdate.Parameters.Add(new SqlParameter("@sname_formated", SqlDbType.NVarChar, -1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sName_formated));
				cmdUpdate.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

				// The same ownership rule as Insert: this method opens only a locally created
				// connection; otherwise it needs the provider's connection open and attaches the
				// pending transaction, if there is one.
				if (m_bMainConnectionIsCreatedLocal)
				{
					m_scoMainConnection.Open();
				}
				else if (m_cpMainConnectionProvider.bIsTransactionPending)
				{
					cmdUpdate.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
				}
        
				// A count of zero is not treated as failure; only @iErrorCode decides the outcome.
				m_iRowsAffected = cmdUpdate.ExecuteNonQuery();
        
				// Read after execution; a procedure that leaves it unset makes this cast throw
				// inside the try.
				m_iErrorCode = (Int32)cmdUpdate.Parameters["@iErrorCode"].Value;
        
				// Any code other than AllOk is thrown here and then wrapped by the catch, so the
				// number ends up in InnerException.Message.
				if (m_iErrorCode != (int)LLBLError.AllOk)
					throw new Exception("Stored Procedure 'pr_Partner_Update' reported the ErrorCode: " + m_iErrorCode.ToString());

				return true;
			}
			catch (Exception ex)
			{
				// Wrapping hides the specific exception type at the top level, and the original
				// error is kept in InnerException.
				throw new Exception("clsPartner::Update::Error occured.", ex);
			}
			finally
			{
				// Closes only a connection this method opened, leaving a provider-owned connection
				// and its transaction open for the caller.
				if (m_bMainConnectionIsCreatedLocal)
				{
					m_scoMainConnection.Close();
				}
        
				cmdUpdate.Dispose();
			}
		}


		public override Boolean Delete()
		{
			SqlCommand cmdDelete = new SqlCommand();

			cmdDelete.CommandText = "dbo.[pr_Partner_Delete]";
			cmdDelete.CommandType = CommandType.StoredProcedure;
			cmdDelete.Connection = m_scoMainConnection;

			try
			{
				// The only input sent. Its value can never be SQL null after a successful load or
				// after a set through iNRPAR00, because both paths refuse NULL.
				cmdDelete.Parameters.Add(new SqlParameter("@iNRPAR00", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iNRPAR00));
				cmdDelete.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

				if (m_bMainConnectionIsCreatedLocal)
				{
					m_scoMainConnection.Open();
				}
				else if (m_cpMainConnectionProvider.bIsTransactionPending)
				{
					cmdDelete.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
				}

				// The row count is stored for callers and not checked, so deleting a row that does
				// not exist still returns true unless the procedure reports an error code.
				m_iRowsAffected = cmdDelete.ExecuteNonQuery();
        
				m_iErrorCode = (Int32)cmdDelete.Parameters["@iErrorCode"].Value;
        
				// The error code alone decides failure; it is thrown here and wrapped by the
				// catch.
				if (m_iErrorCode != (int)LLBLError.AllOk)
					throw new Exception("Stored Procedure 'pr_Partner_Delete' reported the ErrorCode: " + m_iErrorCode.ToString());

				return true;
			}
			catch (Exception ex)
			{
				// The original exception, including the one carrying the procedure's error code,
				// is kept in InnerException.
				throw new Exception("clsPartner::Delete::Error occured.", ex);
			}
			finally
			{
				// A provider-owned connection is left open here, so that later commands in the
				// same transaction can still use it.
				if (m_bMainConnectionIsCreatedLocal)
				{
					m_scoMainConnection.Close();
				}
        
				cmdDelete.Dispose();
			}
		}


		/// <summary>
		/// Runs pr_Partner_SelectOne for the current iNRPAR00, copies the first returned row into
		/// the fields and returns the whole table. When no row comes back, the fields keep their
		/// earlier values and the table is empty, so callers test Rows.Count rather than the
		/// fields.
		/// </summary>
		public override DataTable SelectOne()
		{
			SqlCommand cmdSelect = new SqlCommand();

			cmdSelect.CommandText = "dbo.[pr_Partner_SelectOne]";
			cmdSelect.CommandType = CommandType.StoredProcedure;
			DataTable dtbl = new DataTable("Partner");
			// The adapter is built around the command and uses it as its SelectCommand. The
			// connection and parameters set on the same command object afterwards are what Fill
			// uses.
			SqlDataAdapter sda = new SqlDataAdapter(cmdSelect);

			cmdSelect.Connection = m_scoMainConnection;

			try
			{
				cmdSelect.Parameters.Add(new SqlParameter("@iNRPAR00", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iNRPAR00));
				cmdSelect.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

				if (m_bMainConnectionIsCreatedLocal)
				{
					m_scoMainConnection.Open();
				}
				else if (m_cpMainConnectionProvider.bIsTransactionPending)
				{
					// Joins the provider's pending transaction, so that the read also sees rows
					// written earlier in that transaction.
					cmdSelect.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
				}

				// Fill opens and closes the connection itself when it is closed and leaves an
				// already open one open. It reads every result row into the table and closes its
				// reader before returning.
				sda.Fill(dtbl);
        
				// Output parameters become available only after the data reader closes, which Fill
				// has done by this point.
				m_iErrorCode = (Int32)cmdSelect.Parameters["@iErrorCode"].Value;
        
				// Checked before any field is copied, so a failing procedure leaves the fields
				// unchanged.
				if (m_iErrorCode != (int)LLBLError.AllOk)
					throw new Exception("Stored Procedure 'pr_Partner_SelectOne' reported the ErrorCode: " + m_iErrorCode.ToString());

				// Only row 0 is copied. With several rows the rest stay only in the returned
				// table, and with none the fields are left unchanged.
				if (dtbl.Rows.Count > 0)
				{
					// Each nullable column maps DBNull to the typed SQL null and otherwise unboxes
					// the value. The (String) branch converts implicitly to SqlString, so the
					// conditional has one type. A column missing from the result set makes the
					// indexer throw, and a value of another type makes the cast throw.
					m_sIDMSG00 = (dtbl.Rows[0]["IDMSG00"] != DBNull.Value) ? (String)dtbl.Rows[0]["IDMSG00"] : SqlString.Null;
					m_sDMMSG00 = (dtbl.Rows[0]["DMMSG00"] != DBNull.Value) ? (String)dtbl.Rows[0]["DMMSG00"] : SqlString.Null;
					m_sZTMSG00 = (dtbl.Rows[0]["ZTMSG00"] != DBNull.Value) ? (String)dtbl.Rows[0]["ZTMSG00"] : SqlString.Null;
					m_sBEPGM00 = (dtbl.Rows[0]["BEPGM00"] != DBNull.Value) ? (String)dtbl.Rows[0]["BEPGM00"] : SqlString.Null;
					m_sCDBNK00 = (dtbl.Rows[0]["CDBNK00"] != DBNull.Value) ? (String)dtbl.Rows[0]["CDBNK00"] : SqlString.Null;
					// Read without a DBNull check, matching the setter that refuses NULL; a DBNull
					// here throws InvalidCastException, which the catch wraps.
					m_iNRPAR00 = (Int32)dtbl.Rows[0]["NRPAR00"];
					m_sBKPAR00 = (dtbl.Rows[0]["BKPAR00"] != DBNull.Value) ? (String)dtbl.Rows[0]["BKPAR00"] : SqlString.Null;
					// NRFOG012 is an Int column, while NRFOG022, NRFOG011 and NRFOG21 are read as
					// strings.
					m_iNRFOG012 = (dtbl.Rows[0]["NRFOG012"] != DBNull.Value) ? (Int32)dtbl.Rows[0]["NRFOG012"] : SqlInt32.Null;
					m_sBEBAN012 = (dtbl.Rows[0]["BEBAN012"] != DBNull.Value) ? (String)dtbl.Rows[0]["BEBAN012"] : SqlString.Null;
					m_sNRFOG022 = (dtbl.Rows[0]["NRFOG022"] != DBNull.Value) ? (String)dtbl.Rows[0]["NRFOG022"] : SqlString.Null;
					m_sBEBAN022 = (dtbl.Rows[0]["BEBAN022"] != DBNull.Value) ? (String)dtbl.Rows[0]["BEBAN022"] : SqlString.Null;
					m_sTXADZ012 = (dtbl.Rows[0]["TXADZ012"] != DBNull.Value) ? (String)dtbl.Rows[0]["TXADZ012"] : SqlString.Null;
					m_sTXADZ022 = (dtbl.Rows[0]["TXADZ022"] != DBNull.Value) ? (String)dtbl.Rows[0]["TXADZ022"] : SqlString.Null;
					m_sTXADZ032 = (dtbl.Rows[0]["TXADZ032"] != DBNull.Value) ? (String)dtbl.Rows[0]["TXADZ032"] : SqlString.Null;
					m_sTXADZ042 = (dtbl.Rows[0]["TXADZ042"] != DBNull.Value) ? (String)dtbl.Rows[0]["TXADZ042"] : SqlString.Null;
					m_sTXADZ052 = (dtbl.Rows[0]["TXADZ052"] != DBNull.Value) ? (String)dtbl.Rows[0]["TXADZ052"] : SqlString.Null;
					m_sTXADZ062 = (dtbl.Rows[0]["TXADZ062"] != DBNull.Value) ? (String)dtbl.Rows[0]["TXADZ062"] : SqlString.Null;
					m_sTXADZ072 = (dtbl.Rows[0]["TXADZ072"] != DBNull.Value) ? (String)dtbl.Rows[0]["TXADZ072"] : SqlString.Null;
					m_sNRPARAD = (dtbl.Rows[0]["NRPARAD"] != DBNull.Value) ? (String)dtbl.Rows[0]["NRPARAD"] : SqlString.Null;
					m_sNRADR00 = (dtbl.Rows[0]["NRADR00"] != DBNull.Value) ? (String)dtbl.Rows[0]["NRADR00"] : SqlString.Null;
					m_sNRFOG011 = (dtbl.Rows[0]["NRFOG011"] != DBNull.Value) ? (String)dtbl.Rows[0]["NRFOG011"] : SqlString.Null;
					m_sBEBAN011 = (dtbl.Rows[0]["BEBAN011"] != DBNull.Value) ? (String)dtbl.Rows[0]["BEBAN011"] : SqlString.Null;
					m_sNRFOG21 = (dtbl.Rows[0]["NRFOG21"] != DBNull.Value) ? (String)dtbl.Rows[0]["NRFOG21"] : SqlString.Null;
					m_sBEBAN21 = (dtbl.Rows[0]["BEBAN21"] != DBNull.Value) ? (String)dtbl.Rows[0]["BEBAN21"] : SqlString.Null;
					m_sTXADZ011 = (dtbl.Rows[0]["TXADZ011"] != DBNull.Value) ? (String)dtbl.Rows[0]["TXADZ011"] : SqlString.Null;
					m_sTXADZ021 = (dtbl.Rows[0]["TXADZ021"] != DBNull.Value) ? (String)dtbl.Rows[0]["TXADZ021"] : SqlString.Null;
					m_sTXADZ031 = (dtbl.Rows[0]["TXADZ031"] != DBNull.Value) ? (String)dtbl.Rows[0]["TXADZ031"] : SqlString.Null;
					m_sTXADZ041 = (dtbl.Rows[0]["TXADZ041"] != DBNull.Value) ? (String)dtbl.Rows[0]["TXADZ041"] : SqlString.Null;
					m_sTXADZ051 = (dtbl.Rows[0]["TXADZ051"] != DBNull.Value) ? (String)dtbl.Rows[0]["TXADZ051"] : SqlString.Null;
					m_sTXADZ061 = (dtbl.Rows[0]["TXADZ061"] != DBNull.Value) ? (String)dtbl.Rows[0]["TXADZ061"] : SqlString.Null;
					m_sTXADZ071 = (dtbl.Rows[0]["TXADZ071"] != DBNull.Value) ? (String)dtbl.Rows[0]["TXADZ071"] : SqlString.Null;
					m_sCDBAL00 = (dtbl.Rows[0]["CDBAL00"] != DBNull.Value) ? (String)dtbl.Rows[0]["CDBAL00"] : SqlString.Null;
					m_sCDVIG00 = (dtbl.Rows[0]["CDVIG00"] != DBNull.Value) ? (String)dtbl.Rows[0]["CDVIG00"] : SqlString.Null;
					m_sSAVRS00 = (dtbl.Rows[0]["SAVRS00"] != DBNull.Value) ? (String)dtbl.Rows[0]["SAVRS00"] : SqlString.Null;
					m_sTSMUT00 = (dtbl.Rows[0]["TSMUT00"] != DBNull.Value) ? (String)dtbl.Rows[0]["TSMUT00"] : SqlString.Null;
					m_sVDMUTER = (dtbl.Rows[0]["VDMUTER"] != DBNull.Value) ? (String)dtbl.Rows[0]["VDMUTER"] : SqlString.Null;
					m_sTXRes00 = (dtbl.Rows[0]["TXRes00"] != DBNull.Value) ? (String)dtbl.Rows[0]["TXRes00"] : SqlString.Null;
					// Saldiert is read without a DBNull check, like NRPAR00; CDVSA00 two lines
					// below is handled the same way.
					m_bSaldiert = (Boolean)dtbl.Rows[0]["Saldiert"];
					m_iAZEPL00 = (dtbl.Rows[0]["AZEPL00"] != DBNull.Value) ? (Int32)dtbl.Rows[0]["AZEPL00"] : SqlInt32.Null;
					m_bCDVSA00 = (Boolean)dtbl.Rows[0]["CDVSA00"];
					// The boxed DateTime converts implicitly to SqlDateTime; DBNull maps to
					// SqlDateTime.Null.
					m_daValidto = (dtbl.Rows[0]["validto"] != DBNull.Value) ? (DateTime)dtbl.Rows[0]["validto"] : SqlDateTime.Null;
					m_iNRDOM00 = (dtbl.Rows[0]["NRDOM00"] != DBNull.Value) ? (Int32)dtbl.Rows[0]["NRDOM00"] : SqlInt32.Null;
					m_iNRNAT01 = (dtbl.Rows[0]["NRNAT01"] != DBNull.Value) ? (Int32)dtbl.Rows[0]["NRNAT01"] : SqlInt32.Null;
					m_daGebGruendDat = (dtbl.Rows[0]["GebGruendDat"] != DBNull.Value) ? (DateTime)dtbl.Rows[0]["GebGruendDat"] : SqlDateTime.Null;
					m_sCDNOG01 = (dtbl.Rows[0]["CDNOG01"] != DBNull.Value) ? (String)dtbl.Rows[0]["CDNOG01"] : SqlString.Null;
					m_sCDPAW00 = (dtbl.Rows[0]["CDPAW00"] != DBNull.Value) ? (String)dtbl.Rows[0]["CDPAW00"] : SqlString.Null;
					m_iNRBEU01 = (dtbl.Rows[0]["NRBEU01"] != DBNull.Value) ? (Int32)dtbl.Rows[0]["NRBEU01"] : SqlInt32.Null;
					m_iNRBEU02 = (dtbl.Rows[0]["NRBEU02"] != DBNull.Value) ? (Int32)dtbl.Rows[0]["NRBEU02"] : SqlInt32.Null;
					m_sKurzname_Stamm = (dtbl.Rows[0]["Kurzname_Stamm"] != DBNull.Value) ? (String)dtbl.Rows[0]["Kurzname_Stamm"] : SqlString.Null;
					// IsPerson and boersenkotiert, unlike the two flags above, accept DBNull and
					// map it to SqlBoolean.Null.
					m_bIsPerson = (dtbl.Rows[0]["IsPerson"] != DBNull.Value) ? (Boolean)dtbl.Rows[0]["IsPerson"] : SqlBoolean.Null;
					m_bBoersenkotiert = (dtbl.Rows[0]["boersenkotiert"] != DBNull.Value) ? (Boolean)dtbl.Rows[0]["boersenkotiert"] : SqlBoolean.Null;
					m_iLegal_form_id = (dtbl.Rows[0]["legal_form_id"] != DBNull.Value) ? (Int32)dtbl.Rows[0]["legal_form_id"] : SqlInt32.Null;
					m_iSector_id = (dtbl.Rows[0]["sector_id"] != DBNull.Value) ? (Int32)dtbl.Rows[0]["sector_id"] : SqlInt32.Null;
					m_iRate_intl_id = (dtbl.Rows[0]["rate_intl_id"] != DBNull.Value) ? (Int32)dtbl.Rows[0]["rate_intl_id"] : SqlInt32.Null;
					m_daRate_intl_date = (dtbl.Rows[0]["rate_intl_date"] != DBNull.Value) ? (DateTime)dtbl.Rows[0]["rate_intl_date"] : SqlDateTime.Null;
					// The last column copied; it comes back as an nvarchar(max) value and is
					// unboxed as a String like the shorter ones.
					m_sName_formated = (dtbl.Rows[0]["name_formated"] != DBNull.Value) ? (String)dtbl.Rows[0]["name_formated"] : SqlString.Null;
				}

				// The caller gets the same table whose first row was copied. Editing that table
				// afterwards does not change the fields, and editing the fields does not change
				// the table.
				return dtbl;
			}
			catch (Exception ex)
			{
				// Errors from the cast block above are wrapped here too, so a type mismatch in one
				// column shows up in InnerException.
				throw new Exception("clsPartner::SelectOne::Error occured.", ex);
			}
			finally
			{
				// Closes only a connection that this method opened; when Fill opened a closed
				// provider connection itself, Fill has already closed it.
				if (m_bMainConnectionIsCreatedLocal)
				{
					m_scoMainConnection.Close();
				}
        
				cmdSelect.Dispose();
				// The adapter is disposed as well, since it was created for this call only.
				sda.Dispose();
			}
		}
    
    
		/// <summary>
		/// Fetches every row through pr_Partner_SelectAll and returns them in a new DataTable. No
		/// field changes except m_iErrorCode, and m_iRowsAffected is not touched.
		/// </summary>
		public override DataTable SelectAll()
		{
			SqlCommand cmdSelect = new SqlCommand();

			cmdSelect.CommandText = "dbo.[pr_Partner_SelectAll]";
			cmdSelect.CommandType = CommandType.StoredProcedure;
			DataTable dtbl = new DataTable("Partner");
			SqlDataAdapter sda = new SqlDataAdapter(cmdSelect);

			cmdSelect.Connection = m_scoMainConnection;

			try
			{
				// The error code is the only parameter; the procedure takes no filter from the
				// fields.
				cmdSelect.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

				if (m_bMainConnectionIsCreatedLocal)
				{
					m_scoMainConnection.Open();
				}
				else if (m_cpMainConnectionProvider.bIsTransactionPending)
				{
					// Joins the provider's pending transaction when the connection is not owned
					// locally, as the other methods do.
					cmdSelect.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
				}

				// Fill loads all rows and closes its reader, which makes the output parameter
				// readable on the next line.
				sda.Fill(dtbl);
        
				// The procedure must set this output; a DBNull makes the cast throw, and the catch
				// wraps that error.
				m_iErrorCode = (Int32)cmdSelect.Parameters["@iErrorCode"].Value;
        
				if (m_iErrorCode != (int)LLBLError.AllOk)
					throw new Exception("Stored Procedure 'pr_Partner_SelectAll' reported the ErrorCode: " + m_iErrorCode.ToString());
        
				// Returns the table even when it is empty; zero rows is not an error here.
				return dtbl;
			}
			catch (Exception ex)
			{
				// All failures reach the caller as one wrapped Exception, with the cause in
				// InnerException.
				throw new Exception("clsPartner::SelectAll::Error occured.", ex);
			}
			finally
			{
				if (m_bMainConnectionIsCreatedLocal)
				{
					m_scoMainConnection.Close();
				}
        
				cmdSelect.Dispose();
				sda.Dispose();
			}
		}
    
    #endregion

    #region Properties

		/// <summary>
		/// These properties pass values straight through to the fields; no length is checked here,
		/// so an overlong value is cut down only by the parameter size at Insert or Update, for
		/// example to 8 characters for IDMSG00.
		/// </summary>
		public SqlString sIDMSG00
		{
			get { return m_sIDMSG00; }
			set	{ m_sIDMSG00 = value; }
		}

		public SqlString sDMMSG00
		{
			get { return m_sDMMSG00; }
			set	{ m_sDMMSG00 = value; }
		}

		public SqlString sZTMSG00
		{
			get { return m_sZTMSG00; }
			set	{ m_sZTMSG00 = value; }
		}

		public SqlString sBEPGM00
		{
			get { return m_sBEPGM00; }
			set	{ m_sBEPGM00 = value; }
		}

		public SqlString sCDBNK00
		{
			get { return m_sCDBNK00; }
			set	{ m_sCDBNK00 = value; }
		}

		/// <summary>
		/// One of the three properties that refuse SQL null; the others are bSaldiert and bCDVSA00.
		/// </summary>
		public SqlInt32 iNRPAR00
		{
			get { return m_iNRPAR00; }
			// The check runs before the assignment, so a rejected NULL leaves the earlier value in
			// place.
			set	{ if (value.IsNull) throw new ArgumentOutOfRangeException("iNRPAR00", "iNRPAR00 can't be NULL"); m_iNRPAR00 = value; }
		}

		public SqlString sBKPAR00
		{
			get { return m_sBKPAR00; }
			set	{ m_sBKPAR00 = value; }
		}

		/// <summary>
		/// The only NRFOG value typed as SqlInt32; the other NRFOG properties are SqlString.
		/// </summary>
		public SqlInt32 iNRFOG012
		{
			get { return m_iNRFOG012; }
			set	{ m_iNRFOG012 = value; }
		}

		public SqlString sBEBAN012
		{
			get { return m_sBEBAN012; }
			set	{ m_sBEBAN012 = value; }
		}

		public SqlString sNRFOG022
		{
			get { return m_sNRFOG022; }
			set	{ m_sNRFOG022 = value; }
		}

		public SqlString sBEBAN022
		{
			get { return m_sBEBAN022; }
			set	{ m_sBEBAN022 = value; }
		}

		public SqlString sTXADZ012
		{
			get { return m_sTXADZ012; }
			set	{ m_sTXADZ012 = value; }
		}

		public SqlString sTXADZ022
		{
			get { return m_sTXADZ022; }
			set	{ m_sTXADZ022 = value; }
		}

		public SqlString sTXADZ032
		{
			get { return m_sTXADZ032; }
			set	{ m_sTXADZ032 = value; }
		}

		public SqlString sTXADZ042
		{
			get { return m_sTXADZ042; }
			set	{ m_sTXADZ042 = value; }
		}

		public SqlString sTXADZ052
		{
			get { return m_sTXADZ052; }
			set	{ m_sTXADZ052 = value; }
		}

		public SqlString sTXADZ062
		{
			get { return m_sTXADZ062; }
			set	{ m_sTXADZ062 = value; }
		}

		public SqlString sTXADZ072
		{
			get { return m_sTXADZ072; }
			set	{ m_sTXADZ072 = value; }
		}

		public SqlString sNRPARAD
		{
			get { return m_sNRPARAD; }
			set	{ m_sNRPARAD = value; }
		}

		public SqlString sNRADR00
		{
			get { return m_sNRADR00; }
			set	{ m_sNRADR00 = value; }
		}

		public SqlString sNRFOG011
		{
			get { return m_sNRFOG011; }
			set	{ m_sNRFOG011 = value; }
		}

		public SqlString sBEBAN011
		{
			get { return m_sBEBAN011; }
			set	{ m_sBEBAN011 = value; }
		}

		/// <summary>
		/// Values longer than 4 characters are accepted here but reach the procedure cut to 4.
		/// </summary>
		public SqlString sNRFOG21
		{
			get { return m_sNRFOG21; }
			set	{ m_sNRFOG21 = value; }
		}

		public SqlString sBEBAN21
		{
			get { return m_sBEBAN21; }
			set	{ m_sBEBAN21 = value; }
		}

		public SqlString sTXADZ011
		{
			get { return m_sTXADZ011; }
			set	{ m_sTXADZ011 = value; }
		}

		public SqlString sTXADZ021
		{
			get { return m_sTXADZ021; }
			set	{ m_sTXADZ021 = value; }
		}

		public SqlString sTXADZ031
		{
			get { return m_sTXADZ031; }
			set	{ m_sTXADZ031 = value; }
		}

		public SqlString sTXADZ041
		{
			get { return m_sTXADZ041; }
			set	{ m_sTXADZ041 = value; }
		}

		public SqlString sTXADZ051
		{
			get { return m_sTXADZ051; }
			set	{ m_sTXADZ051 = value; }
		}

		public SqlString sTXADZ061
		{
			get { return m_sTXADZ061; }
			set	{ m_sTXADZ061 = value; }
		}

		public SqlString sTXADZ071
		{
			get { return m_sTXADZ071; }
			set	{ m_sTXADZ071 = value; }
		}

		/// <summary>
		/// Holds a single character in the database; longer values are cut to 1 character when
		/// sent.
		/// </summary>
		public SqlString sCDBAL00
		{
			get { return m_sCDBAL00; }
			set	{ m_sCDBAL00 = value; }
		}

		public SqlString sCDVIG00
		{
			get { return m_sCDVIG00; }
			set	{ m_sCDVIG00 = value; }
		}

		public SqlString sSAVRS00
		{
			get { return m_sSAVRS00; }
			set	{ m_sSAVRS00 = value; }
		}

		/// <summary>
		/// A string property, not a date: it is stored and sent as up to 26 characters of text.
		/// </summary>
		public SqlString sTSMUT00
		{
			get { return m_sTSMUT00; }
			set	{ m_sTSMUT00 = value; }
		}

		public SqlString sVDMUTER
		{
			get { return m_sVDMUTER; }
			set	{ m_sVDMUTER = value; }
		}

		public SqlString sTXRes00
		{
			get { return m_sTXRes00; }
			set	{ m_sTXRes00 = value; }
		}

		/// <summary>
		/// Refuses SQL null, matching the non-nullable Bit parameter and the read in SelectOne that
		/// has no DBNull check.
		/// </summary>
		public SqlBoolean bSaldiert
		{
			get { return m_bSaldiert; }
			// Throws ArgumentOutOfRangeException for SqlBoolean.Null, and the field keeps its
			// earlier value.
			set	{ if (value.IsNull) throw new ArgumentOutOfRangeException("bSaldiert", "bSaldiert can't be NULL"); m_bSaldiert = value; }
		}

		public SqlInt32 iAZEPL00
		{
			get { return m_iAZEPL00; }
			set	{ m_iAZEPL00 = value; }
		}

		/// <summary>
		/// Follows the same NULL rule as bSaldiert.
		/// </summary>
		public SqlBoolean bCDVSA00
		{
			get { return m_bCDVSA00; }
			set	{ if (value.IsNull) throw new ArgumentOutOfRangeException("bCDVSA00", "bCDVSA00 can't be NULL"); m_bCDVSA00 = value; }
		}

		/// <summary>
		/// SQL null is allowed and is sent as NULL; a non-null value has to lie within the
		/// SqlDateTime range.
		/// </summary>
		public SqlDateTime daValidto
		{
			get { return m_daValidto; }
			set	{ m_daValidto = value; }
		}

		public SqlInt32 iNRDOM00
		{
			get { return m_iNRDOM00; }
			set	{ m_iNRDOM00 = value; }
		}

		public SqlInt32 iNRNAT01
		{
			get { return m_iNRNAT01; }
			set	{ m_iNRNAT01 = value; }
		}

		/// <summary>
		/// Nullable like daValidto; it is read back from the GebGruendDat column by SelectOne.
		/// </summary>
		public SqlDateTime daGebGruendDat
		{
			get { return m_daGebGruendDat; }
			set	{ m_daGebGruendDat = value; }
		}

		public SqlString sCDNOG01
		{
			get { return m_sCDNOG01; }
			set	{ m_sCDNOG01 = value; }
		}

		public SqlString sCDPAW00
		{
			get { return m_sCDPAW00; }
			set	{ m_sCDPAW00 = value; }
		}

		public SqlInt32 iNRBEU01
		{
			get { return m_iNRBEU01; }
			set	{ m_iNRBEU01 = value; }
		}

		public SqlInt32 iNRBEU02
		{
			get { return m_iNRBEU02; }
			set	{ m_iNRBEU02 = value; }
		}

		public SqlString sKurzname_Stamm
		{
			get { return m_sKurzname_Stamm; }
			set	{ m_sKurzname_Stamm = value; }
		}

		/// <summary>
		/// Unlike bSaldiert and bCDVSA00, this flag accepts SqlBoolean.Null and round-trips it
		/// through Insert, Update and SelectOne.
		/// </summary>
		public SqlBoolean bIsPerson
		{
			get { return m_bIsPerson; }
			set	{ m_bIsPerson = value; }
		}

		public SqlBoolean bBoersenkotiert
		{
			get { return m_bBoersenkotiert; }
			set	{ m_bBoersenkotiert = value; }
		}

		public SqlInt32 iLegal_form_id
		{
			get { return m_iLegal_form_id; }
			set	{ m_iLegal_form_id = value; }
		}

		public SqlInt32 iSector_id
		{
			get { return m_iSector_id; }
			set	{ m_iSector_id = value; }
		}

		public SqlInt32 iRate_intl_id
		{
			get { return m_iRate_intl_id; }
			set	{ m_iRate_intl_id = value; }
		}

		/// <summary>
		/// Nullable; it pairs with iRate_intl_id only by name, and no code here links the two.
		/// </summary>
		public SqlDateTime daRate_intl_date
		{
			get { return m_daRate_intl_date; }
			set	{ m_daRate_intl_date = value; }
		}

		/// <summary>
		/// The only Unicode, unbounded text property; its value is sent whole as nvarchar(max).
		/// </summary>
		public SqlString sName_formated
		{
			get { return m_sName_formated; }
			set	{ m_sName_formated = value; }
		}

		#endregion
	}
}
