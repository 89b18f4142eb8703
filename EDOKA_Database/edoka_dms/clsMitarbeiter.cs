/*
 * Maps one mitarbeiter record to typed fields and moves it to and from SQL Server through five
 * stored procedures named pr_mitarbeiter_Insert, _Update, _Delete, _SelectOne and _SelectAll.
 * Callers set the properties and then call Insert or Update, which send every field as a
 * parameter, or set only iMitarbeiternr before Delete or SelectOne, which send just that key.
 * SelectOne also copies the first returned row back into the fields, while SelectAll only hands
 * back a table. Every operation follows the same steps on the inherited connection state: build
 * the command, open the connection if it was created locally or else join a pending transaction,
 * execute, read the @iErrorCode output, and wrap any failure in a new exception.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace edoka_dms
{
	/// <summary>
	/// Holds one record as SqlTypes values so that each column can carry a database NULL. The
	/// connection, connection provider, error code and row count used below are not declared in
	/// this class, so they come from clsDBInteractionBase.
	/// </summary>
	public class clsMitarbeiter : clsDBInteractionBase
	{
		/// <summary>
		/// Key sent by Insert, Update, Delete and SelectOne. Insert passes it as an input
		/// parameter, so the caller supplies the key rather than reading a generated one back.
		/// </summary>
		private SqlInt32	m_iMitarbeiternr;
		/// <summary>
		/// String fields map to VarChar parameters of size 50, except m_sKurzzeichen at 10 and
		/// m_sFunktion and m_sRang at 255. The parameter Size caps how many characters are sent to
		/// the server.
		/// </summary>
		private SqlString	m_sVorname;
		private SqlString	m_sName;
		private SqlString	m_sKurzzeichen;
		private SqlString	m_sAnrede;
		private SqlString	m_sTgnummer;
		private SqlString	m_sEmail;
		private SqlString	m_sFax;
		private SqlString	m_sTelefon;
		private SqlString	m_sUnterschrift_text;
		private SqlInt32	m_iFunktionnr;
		private SqlInt32	m_iSprache;
		/// <summary>
		/// With m_iMitarbeiternr, the fields m_iFuermandant, m_bShowtip and m_iPartnernr are the
		/// four that are sent with isNullable false and whose setters reject Null. SelectOne reads
		/// their columns with a plain cast and no DBNull check.
		/// </summary>
		private SqlInt32	m_iFuermandant;
		private SqlBoolean	m_bShowtip;
		private SqlInt32	m_iPartnernr;
		private SqlInt32	m_iMandantnr;
		private SqlBoolean	m_bAktiv;
		/// <summary>
		/// Neither date is stamped by this class. Insert and Update pass both unchanged, so the
		/// caller must set them.
		/// </summary>
		private SqlDateTime m_daErstellt_am;
		private SqlDateTime m_daMutiert_am;
		private SqlInt32	m_iMutierer;
		private SqlBoolean	m_bMailempfang;
		private SqlBoolean	m_bEdokaMesasge;
		private SqlString	m_sFunktion;
		private SqlBoolean	m_bMailDirektVersenden;
		private SqlString	m_sRang;
		private SqlBoolean	m_bMailDokumentrueckgang;
		private SqlInt32	m_iKlassifizierung;
		private SqlBoolean	m_bEdoka_mail;
		private SqlBoolean	m_bJournalisierung;
		private SqlBoolean	m_bGebMeldung;
		private SqlString	m_sMail_1;
		private SqlDateTime m_daValidto;

		/// <summary>
		/// Each field starts at its SqlTypes default, which is Null. The key and the other three
		/// guarded fields therefore stay Null until their setters are called.
		/// </summary>
		public clsMitarbeiter()
		{
		}

		/// <summary>
		/// Sends all 32 fields to pr_mitarbeiter_Insert and returns true once the procedure reports
		/// LLBLError.AllOk. It never returns false: any failure, including a non-AllOk code, leaves
		/// the method as an exception.
		/// </summary>
		public override Boolean Insert() 
		{
			// Created before the try block so that the finally block can always dispose it, even
			// when adding parameters or opening the connection fails.
			SqlCommand	oSqlCommand = new SqlCommand();
			oSqlCommand.CommandText = "dbo.[pr_mitarbeiter_Insert]";
			oSqlCommand.CommandType = CommandType.StoredProcedure;
			// The connection belongs to the object and is shared by all five operations. This
			// method opens and closes it only when m_bMainConnectionIsCreatedLocal is set.
			oSqlCommand.Connection  = m_scoMainConnection;

			try 
			{
				// input parameters

				oSqlCommand.Parameters.Add(new SqlParameter("@imitarbeiternr", SqlDbType.Int, 4,ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iMitarbeiternr));

				// Each SqlParameter gets name, type, size, direction, isNullable flag, precision,
				// scale, source column, row version and value. The source column and row version
				// play no part in a direct ExecuteNonQuery call.
				oSqlCommand.Parameters.Add(new SqlParameter("@svorname", SqlDbType.VarChar, 50,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sVorname));

				oSqlCommand.Parameters.Add(new SqlParameter("@sname", SqlDbType.VarChar, 50,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sName));

				oSqlCommand.Parameters.Add(new SqlParameter("@skurzzeichen", SqlDbType.VarChar, 10,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sKurzzeichen));

				oSqlCommand.Parameters.Add(new SqlParameter("@sanrede", SqlDbType.VarChar, 50,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sAnrede));

				oSqlCommand.Parameters.Add(new SqlParameter("@stgnummer", SqlDbType.VarChar, 50,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTgnummer));

				oSqlCommand.Parameters.Add(new SqlParameter("@semail", SqlDbType.VarChar, 50,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sEmail));

				oSqlCommand.Parameters.Add(new SqlParameter("@sfax", SqlDbType.VarChar, 50,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sFax));

				oSqlCommand.Parameters.Add(new SqlParameter("@stelefon", SqlDbType.VarChar, 50,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTelefon));

				oSqlCommand.Parameters.Add(new SqlParameter("@sunterschrift_text", SqlDbType.VarChar, 50,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sUnterschrift_text));

				oSqlCommand.Parameters.Add(new SqlParameter("@ifunktionnr", SqlDbType.Int, 4,ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iFunktionnr));

				oSqlCommand.Parameters.Add(new SqlParameter("@isprache", SqlDbType.Int, 4,ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iSprache));

				// isNullable false here matches the iFuermandant setter, which refuses Null. The
				// flag itself does not stop a Null field being sent.
				oSqlCommand.Parameters.Add(new SqlParameter("@ifuermandant", SqlDbType.Int, 4,ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iFuermandant));

				oSqlCommand.Parameters.Add(new SqlParameter("@bshowtip", SqlDbType.Bit, 1,ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Proposed, m_bShowtip));

				oSqlCommand.Parameters.Add(new SqlParameter("@ipartnernr", SqlDbType.Int, 4,ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iPartnernr));

				oSqlCommand.Parameters.Add(new SqlParameter("@imandantnr", SqlDbType.Int, 4,ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMandantnr));

				oSqlCommand.Parameters.Add(new SqlParameter("@baktiv", SqlDbType.Bit, 1,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bAktiv));

				oSqlCommand.Parameters.Add(new SqlParameter("@daerstellt_am", SqlDbType.DateTime, 8,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daErstellt_am));

				oSqlCommand.Parameters.Add(new SqlParameter("@damutiert_am", SqlDbType.DateTime, 8,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daMutiert_am));

				oSqlCommand.Parameters.Add(new SqlParameter("@imutierer", SqlDbType.Int, 4,ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMutierer));

				oSqlCommand.Parameters.Add(new SqlParameter("@bMailempfang", SqlDbType.Bit, 1,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bMailempfang));

				oSqlCommand.Parameters.Add(new SqlParameter("@bEdokaMesasge", SqlDbType.Bit, 1,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bEdokaMesasge));

				// Size 255, unlike most strings here, so up to 255 characters of sFunktion reach
				// the procedure.
				oSqlCommand.Parameters.Add(new SqlParameter("@sfunktion", SqlDbType.VarChar, 255,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sFunktion));

				oSqlCommand.Parameters.Add(new SqlParameter("@bMailDirektVersenden", SqlDbType.Bit, 1,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bMailDirektVersenden));

				oSqlCommand.Parameters.Add(new SqlParameter("@sRang", SqlDbType.VarChar, 255,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sRang));

				oSqlCommand.Parameters.Add(new SqlParameter("@bMailDokumentrueckgang", SqlDbType.Bit, 1,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bMailDokumentrueckgang));

				oSqlCommand.Parameters.Add(new SqlParameter("@iklassifizierung", SqlDbType.Int, 4,ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iKlassifizierung));

				oSqlCommand.Parameters.Add(new SqlParameter("@bedoka_mail", SqlDbType.Bit, 1,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bEdoka_mail));

				oSqlCommand.Parameters.Add(new SqlParameter("@bjournalisierung", SqlDbType.Bit, 1,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bJournalisierung));

				oSqlCommand.Parameters.Add(new SqlParameter("@bGebMeldung", SqlDbType.Bit, 1,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bGebMeldung));

				oSqlCommand.Parameters.Add(new SqlParameter("@sMail_1", SqlDbType.VarChar, 50,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sMail_1));

				// With CommandType.StoredProcedure, SqlClient binds parameters by name. Each name
				// must match the procedure's declaration, but the order in which they are added
				// does not matter.
				oSqlCommand.Parameters.Add(new SqlParameter("@davalidto", SqlDbType.DateTime, 8,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daValidto));


				// output parameter
				oSqlCommand.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4,ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

				
				// open connection to sql-server
				if(m_bMainConnectionIsCreatedLocal) {
					// Open sits inside the try block, so a failed Open still reaches finally,
					// where Close on a connection that never opened does nothing.
					m_scoMainConnection.Open();
				}
				// if a transaction is pending we must assign this
				// transaction to any executing command
				else if(m_cpMainConnectionProvider.bIsTransactionPending) {
					// SqlClient refuses to run a command on a connection with a pending local
					// transaction unless the command carries that transaction. If neither branch
					// applies, the connection must already be open, because ExecuteNonQuery does
					// not open it.
					oSqlCommand.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
				}
				
				// execute command
				m_iRowsAffected				= oSqlCommand.ExecuteNonQuery();

				// get ErrorCode-parameter which was retrieved from the stored procedure
				m_iErrorCode = (System.Int32)(oSqlCommand.Parameters["@iErrorCode"].Value);

				// A code other than AllOk becomes an exception carrying the number. The catch
				// below wraps it again, so a code of 5 surfaces as the outer
				// "clsMitarbeiter::Insert::Error occured." with the procedure message as
				// InnerException.
				if (m_iErrorCode!=(int)LLBLError.AllOk) 
				{
					throw new Exception("Stored Procedure 'pr_mitarbeiter_Insert' reported the ErrorCode: " + m_iErrorCode.ToString());
				}

				// Reached only after a successful execution and an AllOk code.
				return true;
			}
			catch(Exception ex)
			{
				// Wraps every failure the same way, whether it came from Open, the execution, the
				// cast of the output value or the error-code check. Callers must look at
				// InnerException to tell them apart.
				throw new Exception("clsMitarbeiter::Insert::Error occured.", ex);
			}
			finally
			{
				// close connection
				if(m_bMainConnectionIsCreatedLocal) {
					// Only a locally created connection is closed here. A connection from the
					// provider is left as it is for its owner, which may still be using it for the
					// transaction.
					m_scoMainConnection.Close();
				}

				// Disposing releases the command on every path. The connection is not disposed, so
				// it can be reused by the next call.
				oSqlCommand.Dispose();
			}
		}

		/// <summary>
		/// Same steps as Insert, against pr_mitarbeiter_Update with the same 32 parameters. Every
		/// column is sent, including erstellt_am, so a field left at Null is passed as Null rather
		/// than skipped. What the procedure does with each value is decided on the server.
		/// </summary>
		public override Boolean Update() 
		{
			SqlCommand	oSqlCommand = new SqlCommand();
			oSqlCommand.CommandText = "dbo.[pr_mitarbeiter_Update]";
			oSqlCommand.CommandType = CommandType.StoredProcedure;
			// The command binds to the same shared connection as every other operation on this
			// object.
			oSqlCommand.Connection  = m_scoMainConnection;

			try 
			{
				// input parameters

				oSqlCommand.Parameters.Add(new SqlParameter("@imitarbeiternr", SqlDbType.Int, 4,ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iMitarbeiternr));

				oSqlCommand.Parameters.Add(new SqlParameter("@svorname", SqlDbType.VarChar, 50,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sVorname));

				oSqlCommand.Parameters.Add(new SqlParameter("@sname", SqlDbType.VarChar, 50,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sName));

				oSqlCommand.Parameters.Add(new SqlParameter("@skurzzeichen", SqlDbType.VarChar, 10,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sKurzzeichen));

				oSqlCommand.Parameters.Add(new SqlParameter("@sanrede", SqlDbType.VarChar, 50,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sAnrede));

				oSqlCommand.Parameters.Add(new SqlParameter("@stgnummer", SqlDbType.VarChar, 50,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTgnummer));

				oSqlCommand.Parameters.Add(new SqlParameter("@semail", SqlDbType.VarChar, 50,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sEmail));

				oSqlCommand.Parameters.Add(new SqlParameter("@sfax", SqlDbType.VarChar, 50,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sFax));

				oSqlCommand.Parameters.Add(new SqlParameter("@stelefon", SqlDbType.VarChar, 50,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sTelefon));

				oSqlCommand.Parameters.Add(new SqlParameter("@sunterschrift_text", SqlDbType.VarChar, 50,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sUnterschrift_text));

				oSqlCommand.Parameters.Add(new SqlParameter("@ifunktionnr", SqlDbType.Int, 4,ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iFunktionnr));

				oSqlCommand.Parameters.Add(new SqlParameter("@isprache", SqlDbType.Int, 4,ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iSprache));

				// The second non-nullable parameter. Together with the key, bShowtip and
				// iPartnernr, these four must hold values before Update for the procedure to
				// receive non-null data.
				oSqlCommand.Parameters.Add(new SqlParameter("@ifuermandant", SqlDbType.Int, 4,ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iFuermandant));

				oSqlCommand.Parameters.Add(new SqlParameter("@bshowtip", SqlDbType.Bit, 1,ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Proposed, m_bShowtip));

				oSqlCommand.Parameters.Add(new SqlParameter("@ipartnernr", SqlDbType.Int, 4,ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iPartnernr));

				oSqlCommand.Parameters.Add(new SqlParameter("@imandantnr", SqlDbType.Int, 4,ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMandantnr));

				oSqlCommand.Parameters.Add(new SqlParameter("@baktiv", SqlDbType.Bit, 1,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bAktiv));

				oSqlCommand.Parameters.Add(new SqlParameter("@daerstellt_am", SqlDbType.DateTime, 8,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daErstellt_am));

				oSqlCommand.Parameters.Add(new SqlParameter("@damutiert_am", SqlDbType.DateTime, 8,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daMutiert_am));

				oSqlCommand.Parameters.Add(new SqlParameter("@imutierer", SqlDbType.Int, 4,ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMutierer));

				oSqlCommand.Parameters.Add(new SqlParameter("@bMailempfang", SqlDbType.Bit, 1,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bMailempfang));

				oSqlCommand.Parameters.Add(new SqlParameter("@bEdokaMesasge", SqlDbType.Bit, 1,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bEdokaMesasge));

				oSqlCommand.Parameters.Add(new SqlParameter("@sfunktion", SqlDbType.VarChar, 255,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sFunktion));

				oSqlCommand.Parameters.Add(new SqlParameter("@bMailDirektVersenden", SqlDbType.Bit, 1,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bMailDirektVersenden));

				oSqlCommand.Parameters.Add(new SqlParameter("@sRang", SqlDbType.VarChar, 255,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sRang));

				oSqlCommand.Parameters.Add(new SqlParameter("@bMailDokumentrueckgang", SqlDbType.Bit, 1,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bMailDokumentrueckgang));

				oSqlCommand.Parameters.Add(new SqlParameter("@iklassifizierung", SqlDbType.Int, 4,ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iKlassifizierung));

				oSqlCommand.Parameters.Add(new SqlParameter("@bedoka_mail", SqlDbType.Bit, 1,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bEdoka_mail));

				oSqlCommand.Parameters.Add(new SqlParameter("@bjournalisierung", SqlDbType.Bit, 1,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bJournalisierung));

				oSqlCommand.Parameters.Add(new SqlParameter("@bGebMeldung", SqlDbType.Bit, 1,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bGebMeldung));

				oSqlCommand.Parameters.Add(new SqlParameter("@sMail_1", SqlDbType.VarChar, 50,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_sMail_1));

				// Last input parameter. The set and order match Insert exactly, so a column added
				// to one method must also be added to the other.
				oSqlCommand.Parameters.Add(new SqlParameter("@davalidto", SqlDbType.DateTime, 8,ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daValidto));


				// output parameter
				oSqlCommand.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4,ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

				
				// open connection to sql-server
				if(m_bMainConnectionIsCreatedLocal) {
					// Opened only when this object created the connection itself.
					m_scoMainConnection.Open();
				}
				// if a transaction is pending we must assign this
				// transaction to any executing command
				else if(m_cpMainConnectionProvider.bIsTransactionPending) {
					// Needed so the update runs inside the provider's open transaction. Otherwise
					// SqlClient throws instead of running the command.
					oSqlCommand.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
				}
				
				// execute command
				m_iRowsAffected				= oSqlCommand.ExecuteNonQuery();

				// get ErrorCode-parameter which was retrieved from the stored procedure
				m_iErrorCode = (System.Int32)(oSqlCommand.Parameters["@iErrorCode"].Value);

				// The procedure's own result decides success. m_iRowsAffected is stored but not
				// checked, so an update that matched no row still returns true if the code is
				// AllOk.
				if (m_iErrorCode!=(int)LLBLError.AllOk) 
				{
					throw new Exception("Stored Procedure 'pr_mitarbeiter_Update' reported the ErrorCode: " + m_iErrorCode.ToString());
				}
				// Like Insert, this never returns false.
				return true;
			}
			catch(Exception ex)
			{
				// The outer message names Update, and the procedure message or the original
				// exception is kept as InnerException.
				throw new Exception("clsMitarbeiter::Update::Error occured.", ex);
			}
			finally
			{
				// close connection
				if(m_bMainConnectionIsCreatedLocal) {
					// Mirrors the open condition, so a connection is closed only by the code that
					// opened it.
					m_scoMainConnection.Close();
				}

				oSqlCommand.Dispose();
			}
		}

		/// <summary>
		/// Sends only the key to pr_mitarbeiter_Delete. The other fields are neither read nor
		/// cleared, so they keep their values after the call.
		/// </summary>
		public override Boolean Delete() 
		{
			SqlCommand	oSqlCommand = new SqlCommand();
			oSqlCommand.CommandText = "dbo.[pr_mitarbeiter_Delete]";
			oSqlCommand.CommandType = CommandType.StoredProcedure;
			// Only iMitarbeiternr needs to be set before this call, but it must be non-Null.
			oSqlCommand.Connection  = m_scoMainConnection;

			try 
			{
				// input parameters
				oSqlCommand.Parameters.Add(new SqlParameter("@imitarbeiternr", SqlDbType.Int, 4,ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iMitarbeiternr));

				// output parameter
				oSqlCommand.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4,ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

				
				// open connection to sql-server
				if(m_bMainConnectionIsCreatedLocal) {
					m_scoMainConnection.Open();
				}
				// if a transaction is pending we must assign this
				// transaction to any executing command
				else if(m_cpMainConnectionProvider.bIsTransactionPending) {
					// Lets the delete take part in the provider's pending transaction, so it can
					// be rolled back with the other changes.
					oSqlCommand.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
				}
				
				// execute command
				m_iRowsAffected				= oSqlCommand.ExecuteNonQuery();

				// get ErrorCode-parameter which was retrieved from the stored procedure
				m_iErrorCode = (System.Int32)(oSqlCommand.Parameters["@iErrorCode"].Value);

				// As with Update, success comes from the error code alone, not from the number of
				// rows removed.
				if (m_iErrorCode!=(int)LLBLError.AllOk) 
				{
					throw new Exception("Stored Procedure 'pr_mitarbeiter_Delete' reported the ErrorCode: " + m_iErrorCode.ToString());
				}
				// A true result means only that the procedure reported AllOk.
				return true;
			}
			catch(Exception ex)
			{
				// Same wrapping as the other methods: the original failure is the InnerException.
				throw new Exception("clsMitarbeiter::Delete::Error occured.", ex);
			}
			finally
			{
				// close connection
				if(m_bMainConnectionIsCreatedLocal) {
					// Closes only a connection this object created.
					m_scoMainConnection.Close();
				}

				oSqlCommand.Dispose();
			}
		}

		/// <summary>
		/// Fetches the record for iMitarbeiternr into a table named mitarbeiter, copies its first
		/// row into the fields and returns the table. With no row, the fields keep their earlier
		/// values and an empty table is returned, so callers should check Rows.Count to detect a
		/// miss.
		/// </summary>
		public override DataTable SelectOne() 
		{
			SqlCommand	oSqlCommand = new SqlCommand();
			oSqlCommand.CommandText = "dbo.[pr_mitarbeiter_SelectOne]";
			oSqlCommand.CommandType = CommandType.StoredProcedure;
			DataTable   oDataTable  = new DataTable("mitarbeiter");
			// The adapter wraps this same command object, so the connection and parameters set
			// afterwards still apply when Fill runs.
			SqlDataAdapter oSqlDataAdapter = new SqlDataAdapter(oSqlCommand);

			oSqlCommand.Connection  = m_scoMainConnection;

			try 
			{
				// input parameters
				oSqlCommand.Parameters.Add(new SqlParameter("@imitarbeiternr", SqlDbType.Int, 4,ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iMitarbeiternr));

				// output parameter
				oSqlCommand.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4,ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));


				// open connection to sql-server
				if(m_bMainConnectionIsCreatedLocal) {
					// When the connection is not local and no transaction is pending, Fill opens a
					// closed connection itself and closes it again afterwards.
					m_scoMainConnection.Open();
				}
				// if a transaction is pending we must assign this
				// transaction to any executing command
				else if(m_cpMainConnectionProvider.bIsTransactionPending) {
					// Fill uses this command as its select command, so assigning the transaction
					// here makes the read see uncommitted changes of the same transaction.
					oSqlCommand.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
				}

				// execute command
				oSqlDataAdapter.Fill (oDataTable);

				// get ErrorCode-parameter which was retrieved from the stored procedure
				m_iErrorCode = (System.Int32)(oSqlCommand.Parameters["@iErrorCode"].Value);

				// The output value is read only after Fill has consumed the result set, which is
				// when SqlClient makes output parameters available.
				if (m_iErrorCode!=(int)LLBLError.AllOk) 
				{
					throw new Exception("Stored Procedure 'pr_mitarbeiter_SelectOne' reported the ErrorCode: " + m_iErrorCode.ToString());
				}

				// set member if row count is greater than 0
				if(oDataTable.Rows.Count > 0) 
				{		
					// The four non-nullable columns are cast directly. A DBNull there would raise
					// InvalidCastException, which the catch wraps. Only row 0 is used, so extra
					// rows are ignored.
					m_iMitarbeiternr = (System.Int32)(oDataTable.Rows[0]["mitarbeiternr"]);
					// Fields are assigned directly, bypassing the property setters and their Null
					// checks. Each System value converts implicitly to its SqlTypes counterpart,
					// and DBNull becomes the matching SqlTypes Null.
					m_sVorname      = (oDataTable.Rows[0]["vorname"] != System.DBNull.Value ? (System.String)(oDataTable.Rows[0]["vorname"]) : SqlString.Null);
					m_sName      = (oDataTable.Rows[0]["name"] != System.DBNull.Value ? (System.String)(oDataTable.Rows[0]["name"]) : SqlString.Null);
					m_sKurzzeichen      = (oDataTable.Rows[0]["kurzzeichen"] != System.DBNull.Value ? (System.String)(oDataTable.Rows[0]["kurzzeichen"]) : SqlString.Null);
					m_sAnrede      = (oDataTable.Rows[0]["anrede"] != System.DBNull.Value ? (System.String)(oDataTable.Rows[0]["anrede"]) : SqlString.Null);
					m_sTgnummer      = (oDataTable.Rows[0]["tgnummer"] != System.DBNull.Value ? (System.String)(oDataTable.Rows[0]["tgnummer"]) : SqlString.Null);
					m_sEmail      = (oDataTable.Rows[0]["email"] != System.DBNull.Value ? (System.String)(oDataTable.Rows[0]["email"]) : SqlString.Null);
					m_sFax      = (oDataTable.Rows[0]["fax"] != System.DBNull.Value ? (System.String)(oDataTable.Rows[0]["fax"]) : SqlString.Null);
					m_sTelefon      = (oDataTable.Rows[0]["telefon"] != System.DBNull.Value ? (System.String)(oDataTable.Rows[0]["telefon"]) : SqlString.Null);
					m_sUnterschrift_text      = (oDataTable.Rows[0]["unterschrift_text"] != System.DBNull.Value ? (System.String)(oDataTable.Rows[0]["unterschrift_text"]) : SqlString.Null);
					m_iFunktionnr      = (oDataTable.Rows[0]["funktionnr"] != System.DBNull.Value ? (System.Int32)(oDataTable.Rows[0]["funktionnr"]) : SqlInt32.Null);
					m_iSprache      = (oDataTable.Rows[0]["sprache"] != System.DBNull.Value ? (System.Int32)(oDataTable.Rows[0]["sprache"]) : SqlInt32.Null);
					// A plain cast, like the key: a NULL fuermandant in the row would make
					// SelectOne fail.
					m_iFuermandant = (System.Int32)(oDataTable.Rows[0]["fuermandant"]);
					m_bShowtip = (System.Boolean)(oDataTable.Rows[0]["showtip"]);
					m_iPartnernr = (System.Int32)(oDataTable.Rows[0]["partnernr"]);
					m_iMandantnr      = (oDataTable.Rows[0]["mandantnr"] != System.DBNull.Value ? (System.Int32)(oDataTable.Rows[0]["mandantnr"]) : SqlInt32.Null);
					m_bAktiv      = (oDataTable.Rows[0]["aktiv"] != System.DBNull.Value ? (System.Boolean)(oDataTable.Rows[0]["aktiv"]) : SqlBoolean.Null);
					// Both dates arrive as DateTime and convert to SqlDateTime, so reading and
					// writing back through Update keeps their values.
					m_daErstellt_am      = (oDataTable.Rows[0]["erstellt_am"] != System.DBNull.Value ? (System.DateTime)(oDataTable.Rows[0]["erstellt_am"]) : SqlDateTime.Null);
					m_daMutiert_am      = (oDataTable.Rows[0]["mutiert_am"] != System.DBNull.Value ? (System.DateTime)(oDataTable.Rows[0]["mutiert_am"]) : SqlDateTime.Null);
					m_iMutierer      = (oDataTable.Rows[0]["mutierer"] != System.DBNull.Value ? (System.Int32)(oDataTable.Rows[0]["mutierer"]) : SqlInt32.Null);
					m_bMailempfang      = (oDataTable.Rows[0]["Mailempfang"] != System.DBNull.Value ? (System.Boolean)(oDataTable.Rows[0]["Mailempfang"]) : SqlBoolean.Null);
					m_bEdokaMesasge      = (oDataTable.Rows[0]["EdokaMesasge"] != System.DBNull.Value ? (System.Boolean)(oDataTable.Rows[0]["EdokaMesasge"]) : SqlBoolean.Null);
					m_sFunktion      = (oDataTable.Rows[0]["funktion"] != System.DBNull.Value ? (System.String)(oDataTable.Rows[0]["funktion"]) : SqlString.Null);
					m_bMailDirektVersenden      = (oDataTable.Rows[0]["MailDirektVersenden"] != System.DBNull.Value ? (System.Boolean)(oDataTable.Rows[0]["MailDirektVersenden"]) : SqlBoolean.Null);
					m_sRang      = (oDataTable.Rows[0]["Rang"] != System.DBNull.Value ? (System.String)(oDataTable.Rows[0]["Rang"]) : SqlString.Null);
					m_bMailDokumentrueckgang      = (oDataTable.Rows[0]["MailDokumentrueckgang"] != System.DBNull.Value ? (System.Boolean)(oDataTable.Rows[0]["MailDokumentrueckgang"]) : SqlBoolean.Null);
					m_iKlassifizierung      = (oDataTable.Rows[0]["klassifizierung"] != System.DBNull.Value ? (System.Int32)(oDataTable.Rows[0]["klassifizierung"]) : SqlInt32.Null);
					m_bEdoka_mail      = (oDataTable.Rows[0]["edoka_mail"] != System.DBNull.Value ? (System.Boolean)(oDataTable.Rows[0]["edoka_mail"]) : SqlBoolean.Null);
					m_bJournalisierung      = (oDataTable.Rows[0]["journalisierung"] != System.DBNull.Value ? (System.Boolean)(oDataTable.Rows[0]["journalisierung"]) : SqlBoolean.Null);
					m_bGebMeldung      = (oDataTable.Rows[0]["GebMeldung"] != System.DBNull.Value ? (System.Boolean)(oDataTable.Rows[0]["GebMeldung"]) : SqlBoolean.Null);
					m_sMail_1      = (oDataTable.Rows[0]["Mail_1"] != System.DBNull.Value ? (System.String)(oDataTable.Rows[0]["Mail_1"]) : SqlString.Null);
					// Last mapped column. A column added to the table needs a matching line here,
					// a field, a property and parameters in Insert and Update.
					m_daValidto      = (oDataTable.Rows[0]["validto"] != System.DBNull.Value ? (System.DateTime)(oDataTable.Rows[0]["validto"]) : SqlDateTime.Null);
				}

				// The same table is returned whether or not a row was found. Its lifetime belongs
				// to the caller.
				return oDataTable;
			}
			catch(Exception ex)
			{
				// Any failure, including a missing column name in the row, is wrapped with the
				// original as InnerException.
				throw new Exception("clsMitarbeiter::SelectOne::Error occured.", ex);
			}
			finally
			{
				// close connection
				if(m_bMainConnectionIsCreatedLocal) {
					// Closes only a locally created connection.
					m_scoMainConnection.Close();
				}

				oSqlCommand.Dispose();
				// The adapter is disposed along with the command. The returned DataTable is
				// unaffected.
				oSqlDataAdapter.Dispose();
			}
		}

		public override DataTable SelectAll() 
		{
			SqlCommand	oSqlCommand = new SqlCommand();
			oSqlCommand.CommandText = "dbo.[pr_mitarbeiter_SelectAll]";
			oSqlCommand.CommandType = CommandType.StoredProcedure;
			DataTable   oDataTable  = new DataTable("mitarbeiter");
			SqlDataAdapter oSqlDataAdapter = new SqlDataAdapter(oSqlCommand);

			// Uses the same shared connection, so the rules for opening it and for joining a
			// transaction are the same as in SelectOne.
			oSqlCommand.Connection  = m_scoMainConnection;

			try 
			{
				// output parameter
				oSqlCommand.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4,ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));


				// open connection to sql-server
				if(m_bMainConnectionIsCreatedLocal) {
					m_scoMainConnection.Open();
				}
				// if a transaction is pending we must assign this
				// transaction to any executing command
				else if(m_cpMainConnectionProvider.bIsTransactionPending) {
					// Assigns the provider's transaction so that the read runs inside it on the
					// shared connection.
					oSqlCommand.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
				}

				// execute command
				oSqlDataAdapter.Fill (oDataTable);
			
				// get ErrorCode-parameter which was retrieved from the stored procedure
				m_iErrorCode = (System.Int32)(oSqlCommand.Parameters["@iErrorCode"].Value);

				// Checked after Fill, so a non-AllOk code discards the filled table and throws
				// instead.
				if (m_iErrorCode!=(int)LLBLError.AllOk) 
				{
					throw new Exception("Stored Procedure 'pr_mitarbeiter_SelectAll' reported the ErrorCode: " + m_iErrorCode.ToString());
				}

				
				// The rows come back in whatever order the procedure produces. Nothing here sorts
				// or filters them.
				return oDataTable;
			}
			catch(Exception ex)
			{
				// Wrapped like the other operations, with the original failure as InnerException.
				throw new Exception("clsMitarbeiter::SelectAll::Error occured.", ex);
			}
			finally
			{
				// close connection
				if(m_bMainConnectionIsCreatedLocal) {
					// Closes only a connection that was opened above.
					m_scoMainConnection.Close();
				}

				oSqlCommand.Dispose();
				// Both disposable helpers are released here. The returned table is not.
				oSqlDataAdapter.Dispose();
			}
		}

		/// <summary>
		/// Assigning SqlInt32.Null throws ArgumentOutOfRangeException and leaves the previous key
		/// in place. SelectOne overwrites the field from the row, so after a successful read it
		/// equals the mitarbeiternr column.
		/// </summary>
		public SqlInt32 iMitarbeiternr
		{
			get
			{
				return m_iMitarbeiternr;
			}
			set
			{
				if (value.IsNull) 
				{
					throw (new ArgumentOutOfRangeException("iMitarbeiternr", "iMitarbeiternr can't be NULL"));
				}
				else 
				{
					m_iMitarbeiternr = value;
				}
			}
		}

		/// <summary>
		/// This setter and the other unchecked ones below accept Null, which Insert and Update pass
		/// on as a database NULL.
		/// </summary>
		public SqlString sVorname
		{
			get
			{
				return m_sVorname;
			}
			set
			{
				m_sVorname = value;
			}
		}

		public SqlString sName
		{
			get
			{
				return m_sName;
			}
			set
			{
				m_sName = value;
			}
		}

		public SqlString sKurzzeichen
		{
			get
			{
				return m_sKurzzeichen;
			}
			set
			{
				m_sKurzzeichen = value;
			}
		}

		public SqlString sAnrede
		{
			get
			{
				return m_sAnrede;
			}
			set
			{
				m_sAnrede = value;
			}
		}

		public SqlString sTgnummer
		{
			get
			{
				return m_sTgnummer;
			}
			set
			{
				m_sTgnummer = value;
			}
		}

		public SqlString sEmail
		{
			get
			{
				return m_sEmail;
			}
			set
			{
				m_sEmail = value;
			}
		}

		public SqlString sFax
		{
			get
			{
				return m_sFax;
			}
			set
			{
				m_sFax = value;
			}
		}

		public SqlString sTelefon
		{
			get
			{
				return m_sTelefon;
			}
			set
			{
				m_sTelefon = value;
			}
		}

		public SqlString sUnterschrift_text
		{
			get
			{
				return m_sUnterschrift_text;
			}
			set
			{
				m_sUnterschrift_text = value;
			}
		}

		public SqlInt32 iFunktionnr
		{
			get
			{
				return m_iFunktionnr;
			}
			set
			{
				m_iFunktionnr = value;
			}
		}

		public SqlInt32 iSprache
		{
			get
			{
				return m_iSprache;
			}
			set
			{
				m_iSprache = value;
			}
		}

		/// <summary>
		/// Rejects Null like iMitarbeiternr. A value read by SelectOne is never Null, because that
		/// method casts the column directly.
		/// </summary>
		public SqlInt32 iFuermandant
		{
			get
			{
				return m_iFuermandant;
			}
			set
			{
				if (value.IsNull) 
				{
					throw (new ArgumentOutOfRangeException("iFuermandant", "iFuermandant can't be NULL"));
				}
				else 
				{
					m_iFuermandant = value;
				}
			}
		}

		/// <summary>
		/// Guarded against Null. Reading .Value of a Null SqlBoolean throws SqlNullValueException,
		/// but this field can still be Null before its first assignment.
		/// </summary>
		public SqlBoolean bShowtip
		{
			get
			{
				return m_bShowtip;
			}
			set
			{
				if (value.IsNull) 
				{
					throw (new ArgumentOutOfRangeException("bShowtip", "bShowtip can't be NULL"));
				}
				else 
				{
					m_bShowtip = value;
				}
			}
		}

		/// <summary>
		/// The last of the four guarded properties. A Null assignment throws and keeps the old
		/// value.
		/// </summary>
		public SqlInt32 iPartnernr
		{
			get
			{
				return m_iPartnernr;
			}
			set
			{
				if (value.IsNull) 
				{
					throw (new ArgumentOutOfRangeException("iPartnernr", "iPartnernr can't be NULL"));
				}
				else 
				{
					m_iPartnernr = value;
				}
			}
		}

		/// <summary>
		/// Unlike iFuermandant, this accepts Null, and SelectOne maps a NULL mandantnr column to
		/// SqlInt32.Null.
		/// </summary>
		public SqlInt32 iMandantnr
		{
			get
			{
				return m_iMandantnr;
			}
			set
			{
				m_iMandantnr = value;
			}
		}

		/// <summary>
		/// Can be Null after SelectOne if the aktiv column is NULL, so callers should test IsNull
		/// before using .Value.
		/// </summary>
		public SqlBoolean bAktiv
		{
			get
			{
				return m_bAktiv;
			}
			set
			{
				m_bAktiv = value;
			}
		}

		/// <summary>
		/// Not set automatically. Insert and Update send whatever is stored here, including Null.
		/// </summary>
		public SqlDateTime daErstellt_am
		{
			get
			{
				return m_daErstellt_am;
			}
			set
			{
				m_daErstellt_am = value;
			}
		}

		/// <summary>
		/// Like daErstellt_am, this is passed through unchanged, so the caller must set it before
		/// Update.
		/// </summary>
		public SqlDateTime daMutiert_am
		{
			get
			{
				return m_daMutiert_am;
			}
			set
			{
				m_daMutiert_am = value;
			}
		}

		public SqlInt32 iMutierer
		{
			get
			{
				return m_iMutierer;
			}
			set
			{
				m_iMutierer = value;
			}
		}

		public SqlBoolean bMailempfang
		{
			get
			{
				return m_bMailempfang;
			}
			set
			{
				m_bMailempfang = value;
			}
		}

		/// <summary>
		/// Spelled to match the parameter and column names, so it must change together with them.
		/// </summary>
		public SqlBoolean bEdokaMesasge
		{
			get
			{
				return m_bEdokaMesasge;
			}
			set
			{
				m_bEdokaMesasge = value;
			}
		}

		public SqlString sFunktion
		{
			get
			{
				return m_sFunktion;
			}
			set
			{
				m_sFunktion = value;
			}
		}

		public SqlBoolean bMailDirektVersenden
		{
			get
			{
				return m_bMailDirektVersenden;
			}
			set
			{
				m_bMailDirektVersenden = value;
			}
		}

		public SqlString sRang
		{
			get
			{
				return m_sRang;
			}
			set
			{
				m_sRang = value;
			}
		}

		public SqlBoolean bMailDokumentrueckgang
		{
			get
			{
				return m_bMailDokumentrueckgang;
			}
			set
			{
				m_bMailDokumentrueckgang = value;
			}
		}

		/// <summary>
		/// Sent as an Int parameter and read back with SqlInt32.Null for a NULL column.
		/// </summary>
		public SqlInt32 iKlassifizierung
		{
			get
			{
				return m_iKlassifizierung;
			}
			set
			{
				m_iKlassifizierung = value;
			}
		}

		public SqlBoolean bEdoka_mail
		{
			get
			{
				return m_bEdoka_mail;
			}
			set
			{
				m_bEdoka_mail = value;
			}
		}

		public SqlBoolean bJournalisierung
		{
			get
			{
				return m_bJournalisierung;
			}
			set
			{
				m_bJournalisierung = value;
			}
		}

		public SqlBoolean bGebMeldung
		{
			get
			{
				return m_bGebMeldung;
			}
			set
			{
				m_bGebMeldung = value;
			}
		}

		public SqlString sMail_1
		{
			get
			{
				return m_sMail_1;
			}
			set
			{
				m_sMail_1 = value;
			}
		}

		public SqlDateTime daValidto
		{
			get
			{
				return m_daValidto;
			}
			set
			{
				m_daValidto = value;
			}
		}
	}
}
