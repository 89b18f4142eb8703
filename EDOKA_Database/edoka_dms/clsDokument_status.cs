/*
 * Maps one row of the dokument_status table onto SqlTypes fields and moves it to and from SQL
 * Server through five stored procedures: insert, update, delete, select one and select all. Each
 * method builds its own SqlCommand on the inherited main connection. It opens and closes that
 * connection only when the base class marks it as created locally; otherwise it attaches the
 * provider's pending transaction. After execution each method reads the @iErrorCode output
 * parameter and throws unless it equals LLBLError.AllOk, wrapping every failure in an Exception
 * that names the class and method.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace edoka_dms
{
	/// <summary>
	/// Class which represents the database entities.
	/// </summary>
	public class clsDokument_status : clsDBInteractionBase
	{
		/// <summary>
		/// Fields use SqlTypes rather than CLR types so a database NULL can be held as the type's
		/// Null value and sent back as a NULL parameter value.
		/// </summary>
		private SqlBoolean	m_bFolgestatus_durch_anderen_verantwortlichen;
		private SqlBoolean	m_bDokument_bearbeitung_moeglich;
		private SqlBoolean	m_bDokument_ausgangsarchivierung;
		private SqlBoolean	m_bDokument_bearbeitung_abgeschlossen;
		private SqlBoolean	m_bAktiv;
		private SqlDateTime	m_daErstellt_am;
		/// <summary>
		/// Row key: Insert overwrites it from its output parameter and SelectOne from the first
		/// row, while Update, Delete and SelectOne send it as a non-nullable input, so it must be
		/// set before those three are called.
		/// </summary>
		private SqlInt32	m_iDokument_statusnr;
		private SqlInt32	m_iStatus_bezeichnungnr;
		private SqlInt32	m_iErledigung_ab;
		private SqlInt32	m_iMutierer;
		/// <summary>
		/// Sent to the procedures as VarChar with a declared size of 22.
		/// </summary>
		private SqlString	m_sDokumenitid;
		/// <summary>
		/// Sent as VarChar with a declared size of 50, like m_sReihenfolge.
		/// </summary>
		private SqlString	m_sBezeichnung;
		private SqlString	m_sReihenfolge;

		/// <summary>
		/// Initializes a new instance of the <see cref="clsDokument_status"/> class.
		/// </summary>
		public clsDokument_status() {}

		#region public override bool Insert()

		/// <summary>
		/// Inserts a record into the database.
		/// </summary>
		/// <returns>True if operation succeeded</returns>
		/// <exception cref="Exception">Any error in method</exception>
		public override bool Insert()
		{
			// Created before the try block so that the finally block can always dispose it,
			// whatever step fails.
			SqlCommand cmdInsert = new SqlCommand();

			cmdInsert.CommandText = "dbo.[pr_dokument_status_Insert]";
			cmdInsert.CommandType = CommandType.StoredProcedure;
			// The connection belongs to the base class and is shared with any other object using
			// the same connection provider.
			cmdInsert.Connection = this.m_scoMainConnection;

			try
			{
				//-- set stored procedure input parameter
				cmdInsert.Parameters.Add(new SqlParameter("@sdokumenitid", SqlDbType.VarChar, 22, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, this.m_sDokumenitid));
				// Arguments are name, type, size, direction, nullability, precision, scale, source
				// column, row version and value; the value is the SqlTypes field, so a Null field
				// reaches the procedure as NULL.
				cmdInsert.Parameters.Add(new SqlParameter("@istatus_bezeichnungnr", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, this.m_iStatus_bezeichnungnr));
				cmdInsert.Parameters.Add(new SqlParameter("@sbezeichnung", SqlDbType.VarChar, 50, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, this.m_sBezeichnung));
				cmdInsert.Parameters.Add(new SqlParameter("@sreihenfolge", SqlDbType.VarChar, 50, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, this.m_sReihenfolge));
				cmdInsert.Parameters.Add(new SqlParameter("@bfolgestatus_durch_anderen_verantwortlichen", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, this.m_bFolgestatus_durch_anderen_verantwortlichen));
				cmdInsert.Parameters.Add(new SqlParameter("@bdokument_bearbeitung_moeglich", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, this.m_bDokument_bearbeitung_moeglich));
				cmdInsert.Parameters.Add(new SqlParameter("@ierledigung_ab", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, this.m_iErledigung_ab));
				cmdInsert.Parameters.Add(new SqlParameter("@bdokument_ausgangsarchivierung", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, this.m_bDokument_ausgangsarchivierung));
				cmdInsert.Parameters.Add(new SqlParameter("@bdokument_bearbeitung_abgeschlossen", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, this.m_bDokument_bearbeitung_abgeschlossen));
				cmdInsert.Parameters.Add(new SqlParameter("@baktiv", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, this.m_bAktiv));
				cmdInsert.Parameters.Add(new SqlParameter("@daerstellt_am", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, this.m_daErstellt_am));
				cmdInsert.Parameters.Add(new SqlParameter("@imutierer", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, this.m_iMutierer));

				//-- set stored procedure output parameter
				cmdInsert.Parameters.Add(new SqlParameter("@idokument_statusnr", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, this.m_iDokument_statusnr));
				// The procedure fills this after execution; its outgoing value plays no part in
				// the result, which is read back below.
				cmdInsert.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, this.m_iErrorCode));

				// Ownership rule: a locally created connection is opened and closed here, while an
				// external one is expected to be open already and is left as it is.
				if (this.m_bMainConnectionIsCreatedLocal)
					this.m_scoMainConnection.Open();
				else
				{
					// When the shared provider has an open transaction, the command must be
					// enlisted in it, because ADO.NET refuses to run a command without its
					// transaction on a connection that has one pending.
					if (this.m_cpMainConnectionProvider.bIsTransactionPending)
						cmdInsert.Transaction = this.m_cpMainConnectionProvider.stCurrentTransaction;
				}

				// The affected row count is kept for callers through the base class; it is not
				// checked here.
				this.m_iRowsAffected = cmdInsert.ExecuteNonQuery();
                
				// The new key is copied before the error code is tested, so the field is
				// overwritten even when the check below then throws.
				this.m_iDokument_statusnr = (int)cmdInsert.Parameters["@idokument_statusnr"].Value;
				this.m_iErrorCode = (int)cmdInsert.Parameters["@iErrorCode"].Value;
				// Any code other than AllOk raises an exception inside the try, which the catch
				// below wraps again, so the caller sees the generic message with this one as
				// InnerException.
				if (this.m_iErrorCode != (int)LLBLError.AllOk)
					throw new Exception("Stored Procedure \'pr_dokument_status_Insert\' reported the ErrorCode: " + this.m_iErrorCode);
			}
			catch (Exception e)
			{
				// The message uses the runtime type, for example
				// "edoka_dms.clsDokument_status::Insert::Error occured.", and keeps the original
				// exception as InnerException for diagnosis.
				throw new Exception(this.GetType() + "::Insert::" + "Error occured.", e);
			}
			finally
			{
				// Runs on success and on failure, so a locally created connection is never left
				// open; an external connection stays open for its owner.
				if (this.m_bMainConnectionIsCreatedLocal)
					this.m_scoMainConnection.Close();

				cmdInsert.Dispose();
			}
			// Reached only when no exception was thrown; failure always surfaces as an exception,
			// never as a false return.
			return true;
		}

		#endregion

		#region public override bool Update()

		/// <summary>
		/// Updates a record in the database.
		/// </summary>
		/// <returns>True if operation succeeded</returns>
		/// <exception cref="Exception">Any error in method</exception>
		public override bool Update()
		{
			SqlCommand cmdUpdate = new SqlCommand();

			// Identifies the row to change by m_iDokument_statusnr and sends every other field, so
			// a field left at Null is written as NULL rather than left unchanged.
			cmdUpdate.CommandText = "dbo.[pr_dokument_status_Update]";
			cmdUpdate.CommandType = CommandType.StoredProcedure;
			cmdUpdate.Connection = this.m_scoMainConnection;

			try
			{
				//-- set stored procedure input parameter
				cmdUpdate.Parameters.Add(new SqlParameter("@idokument_statusnr", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, this.m_iDokument_statusnr));
				// Same input set as Insert, now with the key as a leading non-nullable input
				// instead of an output.
				cmdUpdate.Parameters.Add(new SqlParameter("@sdokumenitid", SqlDbType.VarChar, 22, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, this.m_sDokumenitid));
				cmdUpdate.Parameters.Add(new SqlParameter("@istatus_bezeichnungnr", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, this.m_iStatus_bezeichnungnr));
				cmdUpdate.Parameters.Add(new SqlParameter("@sbezeichnung", SqlDbType.VarChar, 50, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, this.m_sBezeichnung));
				cmdUpdate.Parameters.Add(new SqlParameter("@sreihenfolge", SqlDbType.VarChar, 50, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, this.m_sReihenfolge));
				cmdUpdate.Parameters.Add(new SqlParameter("@bfolgestatus_durch_anderen_verantwortlichen", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, this.m_bFolgestatus_durch_anderen_verantwortlichen));
				cmdUpdate.Parameters.Add(new SqlParameter("@bdokument_bearbeitung_moeglich", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, this.m_bDokument_bearbeitung_moeglich));
				cmdUpdate.Parameters.Add(new SqlParameter("@ierledigung_ab", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, this.m_iErledigung_ab));
				cmdUpdate.Parameters.Add(new SqlParameter("@bdokument_ausgangsarchivierung", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, this.m_bDokument_ausgangsarchivierung));
				cmdUpdate.Parameters.Add(new SqlParameter("@bdokument_bearbeitung_abgeschlossen", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, this.m_bDokument_bearbeitung_abgeschlossen));
				cmdUpdate.Parameters.Add(new SqlParameter("@baktiv", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, this.m_bAktiv));
				cmdUpdate.Parameters.Add(new SqlParameter("@daerstellt_am", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, this.m_daErstellt_am));
				cmdUpdate.Parameters.Add(new SqlParameter("@imutierer", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, this.m_iMutierer));

				//-- set stored procedure output parameter
				cmdUpdate.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, this.m_iErrorCode));

				if (this.m_bMainConnectionIsCreatedLocal)
					this.m_scoMainConnection.Open();
				else
				{
					if (this.m_cpMainConnectionProvider.bIsTransactionPending)
						cmdUpdate.Transaction = this.m_cpMainConnectionProvider.stCurrentTransaction;
				}

				// A count of zero, such as for a key that matches no row, does not throw here;
				// only the procedure's error code decides success.
				this.m_iRowsAffected = cmdUpdate.ExecuteNonQuery();
                
				// The output value is cast directly to int, so the procedure must always set
				// @iErrorCode.
				this.m_iErrorCode = (int)cmdUpdate.Parameters["@iErrorCode"].Value;
				if (this.m_iErrorCode != (int)LLBLError.AllOk)
					throw new Exception("Stored Procedure \'pr_dokument_status_Update\' reported the ErrorCode: " + this.m_iErrorCode);
			}
			catch (Exception e)
			{
				throw new Exception(this.GetType() + "::Update::" + "Error occured.", e);
			}
			finally
			{
				if (this.m_bMainConnectionIsCreatedLocal)
					this.m_scoMainConnection.Close();

				cmdUpdate.Dispose();
			}
			return true;
		}
		#endregion

		#region public override bool Delete()

		/// <summary>
		/// Deletes a record in the database.
		/// </summary>
		/// <returns>True if operation succeeded</returns>
		/// <exception cref="Exception">Any error in method</exception>
		public override bool Delete()
		{
			SqlCommand cmdDelete = new SqlCommand();

			// Only the key and the error code are passed, so the other fields need not be set
			// before deleting.
			cmdDelete.CommandText = "dbo.[pr_dokument_status_Delete]";
			cmdDelete.CommandType = CommandType.StoredProcedure;
			cmdDelete.Connection = this.m_scoMainConnection;

			try
			{
				//-- set stored procedure input parameter
				cmdDelete.Parameters.Add(new SqlParameter("@idokument_statusnr", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, this.m_iDokument_statusnr));

				//-- set stored procedure output parameter
				cmdDelete.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, this.m_iErrorCode));

				if (this.m_bMainConnectionIsCreatedLocal)
					this.m_scoMainConnection.Open();
				else
				{
					if (this.m_cpMainConnectionProvider.bIsTransactionPending)
						cmdDelete.Transaction = this.m_cpMainConnectionProvider.stCurrentTransaction;
				}

				// As with Update, a key that matches nothing simply yields a row count of zero
				// here.
				this.m_iRowsAffected = cmdDelete.ExecuteNonQuery();
                
				this.m_iErrorCode = (int)cmdDelete.Parameters["@iErrorCode"].Value;
				if (this.m_iErrorCode != (int)LLBLError.AllOk)
					throw new Exception("Stored Procedure \'pr_dokument_status_Delete\' reported the ErrorCode: " + this.m_iErrorCode);
			}
			catch (Exception e)
			{
				throw new Exception(this.GetType() + "::Delete::" + "Error occured.", e);
			}
			finally
			{
				if (this.m_bMainConnectionIsCreatedLocal)
					this.m_scoMainConnection.Close();

				cmdDelete.Dispose();
			}
			return true;
		}

		#endregion

		#region public override DataTable SelectOne()

		/// <summary>
		/// Selects a single record from the database and recordset is given by the class properties of the [in] group. Method also sets the class properties of the [out] group.
		/// </summary>
		/// <returns>DataTable</returns>
		/// <exception cref="Exception">Any error in method</exception>
		public override DataTable SelectOne()
		{
			SqlCommand cmdSelect = new SqlCommand();

			cmdSelect.CommandText = "dbo.[pr_dokument_status_SelectOne]";
			cmdSelect.CommandType = CommandType.StoredProcedure;
			// The table name is fixed, so callers that merge results into a DataSet find them
			// under "dokument_status".
			DataTable dt4Result = new DataTable("dokument_status");
			// The adapter wraps the command, so the parameters added below are the ones Fill
			// sends.
			SqlDataAdapter sda4Result = new SqlDataAdapter(cmdSelect);
			cmdSelect.Connection = this.m_scoMainConnection;

			try
			{
				//-- set stored procedure input parameter
				cmdSelect.Parameters.Add(new SqlParameter("@idokument_statusnr", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, this.m_iDokument_statusnr));

				//-- set stored procedure output parameter
				cmdSelect.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, this.m_iErrorCode));

				if (this.m_bMainConnectionIsCreatedLocal)
					this.m_scoMainConnection.Open();
				else
				{
					if (this.m_cpMainConnectionProvider.bIsTransactionPending)
						cmdSelect.Transaction = this.m_cpMainConnectionProvider.stCurrentTransaction;
				}

				// Fill reads the whole result set, and output parameter values are only available
				// once the results have been consumed, so the error code is read afterwards.
				sda4Result.Fill(dt4Result);
                
				this.m_iErrorCode = (int)cmdSelect.Parameters["@iErrorCode"].Value;
				if (this.m_iErrorCode != (int)LLBLError.AllOk)
					throw new Exception("Stored Procedure \'pr_dokument_status_SelectOne\' reported the ErrorCode: " + this.m_iErrorCode);

				// With no row the fields keep their previous values and an empty table is
				// returned; with several rows only the first is copied into the fields.
				if (dt4Result.Rows.Count > 0)
				{
					// The key column is cast without a DBNull check, so the procedure must return
					// a value for it.
					this.m_iDokument_statusnr = (int)dt4Result.Rows[0]["dokument_statusnr"];
					// Each nullable column maps DBNull to the matching SqlTypes Null, so for
					// example a NULL aktiv column leaves m_bAktiv.IsNull true rather than false.
					this.m_sDokumenitid = (dt4Result.Rows[0]["dokumenitid"] == System.DBNull.Value) ? SqlString.Null : (string)dt4Result.Rows[0]["dokumenitid"];
					this.m_iStatus_bezeichnungnr = (dt4Result.Rows[0]["status_bezeichnungnr"] == System.DBNull.Value) ? SqlInt32.Null : (int)dt4Result.Rows[0]["status_bezeichnungnr"];
					this.m_sBezeichnung = (dt4Result.Rows[0]["bezeichnung"] == System.DBNull.Value) ? SqlString.Null : (string)dt4Result.Rows[0]["bezeichnung"];
					this.m_sReihenfolge = (dt4Result.Rows[0]["reihenfolge"] == System.DBNull.Value) ? SqlString.Null : (string)dt4Result.Rows[0]["reihenfolge"];
					this.m_bFolgestatus_durch_anderen_verantwortlichen = (dt4Result.Rows[0]["folgestatus_durch_anderen_verantwortlichen"] == System.DBNull.Value) ? SqlBoolean.Null : (bool)dt4Result.Rows[0]["folgestatus_durch_anderen_verantwortlichen"];
					this.m_bDokument_bearbeitung_moeglich = (dt4Result.Rows[0]["dokument_bearbeitung_moeglich"] == System.DBNull.Value) ? SqlBoolean.Null : (bool)dt4Result.Rows[0]["dokument_bearbeitung_moeglich"];
					this.m_iErledigung_ab = (dt4Result.Rows[0]["erledigung_ab"] == System.DBNull.Value) ? SqlInt32.Null : (int)dt4Result.Rows[0]["erledigung_ab"];
					this.m_bDokument_ausgangsarchivierung = (dt4Result.Rows[0]["dokument_ausgangsarchivierung"] == System.DBNull.Value) ? SqlBoolean.Null : (bool)dt4Result.Rows[0]["dokument_ausgangsarchivierung"];
					this.m_bDokument_bearbeitung_abgeschlossen = (dt4Result.Rows[0]["dokument_bearbeitung_abgeschlossen"] == System.DBNull.Value) ? SqlBoolean.Null : (bool)dt4Result.Rows[0]["dokument_bearbeitung_abgeschlossen"];
					this.m_bAktiv = (dt4Result.Rows[0]["aktiv"] == System.DBNull.Value) ? SqlBoolean.Null : (bool)dt4Result.Rows[0]["aktiv"];
					// The DateTime from the row converts implicitly to SqlDateTime; a database
					// NULL becomes SqlDateTime.Null.
					this.m_daErstellt_am = (dt4Result.Rows[0]["erstellt_am"] == System.DBNull.Value) ? SqlDateTime.Null : (DateTime)dt4Result.Rows[0]["erstellt_am"];
					this.m_iMutierer = (dt4Result.Rows[0]["mutierer"] == System.DBNull.Value) ? SqlInt32.Null : (int)dt4Result.Rows[0]["mutierer"];
				}

				// Returning from inside the try still runs the finally block, so the connection is
				// closed before the caller receives the table.
				return dt4Result;
			}
			catch (Exception e)
			{
				throw new Exception(this.GetType() + "::SelectOne::" + "Error occured.", e);
			}
			finally
			{
				if (this.m_bMainConnectionIsCreatedLocal)
					this.m_scoMainConnection.Close();

				cmdSelect.Dispose();
				// The adapter is disposed along with the command, because both are created for
				// this single call.
				sda4Result.Dispose();
			}
		}
		#endregion

		#region public override DataTable SelectAll()

		/// <summary>
		/// Selects all records from the database and recordset is given by the database object's owner.
		/// </summary>
		/// <returns>DataTable</returns>
		/// <exception cref="Exception">Any error in method</exception>
		public override DataTable SelectAll()
		{
			SqlCommand cmdSelect = new SqlCommand();

			// No input parameters are passed; which rows come back depends entirely on the
			// procedure.
			cmdSelect.CommandText = "dbo.[pr_dokument_status_SelectAll]";
			cmdSelect.CommandType = CommandType.StoredProcedure;
			DataTable dt4Result = new DataTable("dokument_status");
			SqlDataAdapter sda4Result = new SqlDataAdapter(cmdSelect);
			cmdSelect.Connection = this.m_scoMainConnection;

			try
			{
				//-- set stored procedure output parameter
				cmdSelect.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, this.m_iErrorCode));

				if (this.m_bMainConnectionIsCreatedLocal)
					this.m_scoMainConnection.Open();
				else
				{
					if (this.m_cpMainConnectionProvider.bIsTransactionPending)
						cmdSelect.Transaction = this.m_cpMainConnectionProvider.stCurrentTransaction;
				}

				// Unlike SelectOne, the rows are only returned in the table and no field of this
				// object is changed.
				sda4Result.Fill(dt4Result);
                
				this.m_iErrorCode = (int)cmdSelect.Parameters["@iErrorCode"].Value;
				if (this.m_iErrorCode != (int)LLBLError.AllOk)
					throw new Exception("Stored Procedure \'pr_dokument_status_SelectAll\' reported the ErrorCode: " + this.m_iErrorCode);

				return dt4Result;
			}
			catch (Exception e)
			{
				throw new Exception(this.GetType() + "::SelectAll::" + "Error occured.", e);
			}
			finally
			{
				if (this.m_bMainConnectionIsCreatedLocal)
					this.m_scoMainConnection.Close();

				cmdSelect.Dispose();
				sda4Result.Dispose();
			}
		}

		#endregion

		#region Properties in group [in]

		/// <summary>
		/// The key setter refuses Null, so the key cannot be cleared through the property, although
		/// Insert and SelectOne still assign the field directly.
		/// </summary>
		public SqlInt32 iDokument_statusnr
		{
			get { return this.m_iDokument_statusnr; }
			set 
			{
				// A Null key throws ArgumentOutOfRangeException at assignment, so the problem
				// surfaces here rather than later inside a database call.
				if (value.IsNull)
                    throw new ArgumentOutOfRangeException("iDokument_statusnr", "iDokument_statusnr can't be NULL");
				else
					this.m_iDokument_statusnr = value;
			}
		}
		/// <summary>
		/// This and the remaining setters accept Null without checks, and a Null is sent to the
		/// procedures as a database NULL.
		/// </summary>
		public SqlString sDokumenitid
		{
			get { return this.m_sDokumenitid; }
			set { this.m_sDokumenitid = value; }
		}
		public SqlInt32 iStatus_bezeichnungnr
		{
			get { return this.m_iStatus_bezeichnungnr; }
			set { this.m_iStatus_bezeichnungnr = value; }
		}
		public SqlString sBezeichnung
		{
			get { return this.m_sBezeichnung; }
			set { this.m_sBezeichnung = value; }
		}
		public SqlString sReihenfolge
		{
			get { return this.m_sReihenfolge; }
			set { this.m_sReihenfolge = value; }
		}
		public SqlBoolean bFolgestatus_durch_anderen_verantwortlichen
		{
			get { return this.m_bFolgestatus_durch_anderen_verantwortlichen; }
			set { this.m_bFolgestatus_durch_anderen_verantwortlichen = value; }
		}
		public SqlBoolean bDokument_bearbeitung_moeglich
		{
			get { return this.m_bDokument_bearbeitung_moeglich; }
			set { this.m_bDokument_bearbeitung_moeglich = value; }
		}
		public SqlInt32 iErledigung_ab
		{
			get { return this.m_iErledigung_ab; }
			set { this.m_iErledigung_ab = value; }
		}
		public SqlBoolean bDokument_ausgangsarchivierung
		{
			get { return this.m_bDokument_ausgangsarchivierung; }
			set { this.m_bDokument_ausgangsarchivierung = value; }
		}
		public SqlBoolean bDokument_bearbeitung_abgeschlossen
		{
			get { return this.m_bDokument_bearbeitung_abgeschlossen; }
			set { this.m_bDokument_bearbeitung_abgeschlossen = value; }
		}
		public SqlBoolean bAktiv
		{
			get { return this.m_bAktiv; }
			set { this.m_bAktiv = value; }
		}
		public SqlDateTime daErstellt_am
		{
			get { return this.m_daErstellt_am; }
			set { this.m_daErstellt_am = value; }
		}
		public SqlInt32 iMutierer
		{
			get { return this.m_iMutierer; }
			set { this.m_iMutierer = value; }
		}
		#endregion
	}
}
