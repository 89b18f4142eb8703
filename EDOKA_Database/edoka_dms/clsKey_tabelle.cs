/*
 * Maps one row of the key_tabelle table onto private SqlTypes fields and moves it to and from the
 * database through five stored procedures, one per operation. Each CRUD method builds a
 * SqlCommand, binds the fields as parameters, runs it, then reads the @iErrorCode output and
 * throws if it is not AllOk. Connection handling comes from the base class: a locally created
 * connection is opened here and closed in finally, while a provided one is used as it stands and
 * joins the provider's pending transaction if there is one. Insert and SelectOne write values back
 * into the fields, so the key they set is what Update, Delete and a later SelectOne use.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using edoka_dms;

namespace edoka_dms
{
    /// <summary>
    /// Holds one key_tabelle row; the property setters decide which fields may be NULL, and the
    /// CRUD methods read those fields when they bind parameters.
    /// </summary>
    public class clsKey_tabelle : clsDBInteractionBase
    {
        #region "Variables representing table fields"
        /// <summary>
        /// The fields use SqlTypes so each one can carry a database NULL; a field never assigned
        /// keeps its default struct value, which reports IsNull, and is sent to the procedure as
        /// NULL.
        /// </summary>
        private SqlBoolean m_bAktiv;
        private SqlDateTime m_daErstellt_am;
        private SqlDateTime m_daMutiert_am;
        /// <summary>
        /// Primary key of the row: Insert sets it from the procedure's output, SelectOne reloads it
        /// from the row, and Update, Delete and SelectOne send it as their only key.
        /// </summary>
        private SqlInt32 m_iKeynr;
        private SqlInt32 m_iKey_wert;
        private SqlInt32 m_iMandantnr;
        private SqlInt32 m_iMutierer;
        private SqlString m_sBeschreibung;
        #endregion

        public clsKey_tabelle()
            : base()
        {
        }

        #region "CRUD methods"
        /// <summary>
        /// Sends every field except the key to pr_key_tabelle_Insert and stores the new key in
        /// m_iKeynr; it returns true on success and throws on any failure, so it never returns
        /// false.
        /// </summary>
        public override bool Insert()
        {
            SqlCommand stmt;
            stmt = new SqlCommand();
            stmt.CommandText = "dbo.[pr_key_tabelle_Insert]";
            stmt.CommandType = CommandType.StoredProcedure;
            stmt.Connection = m_scoMainConnection;
            try
            {
                // The description and key value are bound as not nullable, matching the setters
                // that reject NULL for them; the remaining columns are bound as nullable.
                stmt.Parameters.Add(new SqlParameter("@sbeschreibung", SqlDbType.VarChar, 255, ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Proposed, m_sBeschreibung));
                stmt.Parameters.Add(new SqlParameter("@ikey_wert", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iKey_wert));

                stmt.Parameters.Add(new SqlParameter("@imandantnr", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMandantnr));
                stmt.Parameters.Add(new SqlParameter("@baktiv", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bAktiv));
                stmt.Parameters.Add(new SqlParameter("@daerstellt_am", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daErstellt_am));
                stmt.Parameters.Add(new SqlParameter("@damutiert_am", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daMutiert_am));
                stmt.Parameters.Add(new SqlParameter("@imutierer", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMutierer));
                // Although the current m_iKeynr is passed in, the direction is Output, so the
                // procedure supplies the value read back after execution.
                stmt.Parameters.Add(new SqlParameter("@ikeynr", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iKeynr));
                // Every method binds this output parameter and checks it after the call; the
                // procedure reports its own failures through it, not only through SQL errors.
                stmt.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

                // A locally created connection is opened here and closed in finally. A provided
                // connection is not opened, so the caller must have opened it already.
                if (m_bMainConnectionIsCreatedLocal == true)
                {
                    m_scoMainConnection.Open();
                }
                else
                {
                    // With a shared connection, the command must be enlisted in the provider's
                    // open transaction; SqlClient rejects commands on a connection with a pending
                    // transaction unless they are given that transaction.
                    if (m_cpMainConnectionProvider.bIsTransactionPending == true)
                    {
                        stmt.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
                    }
                }
                m_iRowsAffected = stmt.ExecuteNonQuery();

                // If the procedure leaves @ikeynr NULL, the cast throws, and the catch below wraps
                // that exception like any other.
                m_iKeynr = (int)stmt.Parameters["@ikeynr"].Value;

                m_iErrorCode = (int)stmt.Parameters["@iErrorCode"].Value;
                // This exception is thrown inside the try, so the catch wraps it: callers see the
                // generic Insert message with this one as the inner exception.
                if (m_iErrorCode != (int)LLBLError.AllOk) throw new Exception("Stored Procedure 'pr_key_tabelle_Insert' reported the ErrorCode: " + m_iErrorCode);

                return true;
            }
            catch (Exception ex)
            {
                // Every failure, whether SQL, cast or error code, reaches callers as a plain
                // Exception; the original cause is only in InnerException.
                throw new Exception("clsKey_tabelle::Insert::Error occured.", ex);
            }
            finally
            {
                // The connection is closed only when this object opened it; a provided connection
                // stays open for the next call in the same transaction.
                if (m_bMainConnectionIsCreatedLocal == true)
                {
                    m_scoMainConnection.Close();
                }
                stmt.Dispose();
            }
        }

        /// <summary>
        /// Writes all fields to the row identified by m_iKeynr. m_iRowsAffected records the count,
        /// but zero rows is not treated as failure, so true is returned whenever the error code is
        /// AllOk.
        /// </summary>
        public override bool Update()
        {
            SqlCommand stmt;
            stmt = new SqlCommand();
            stmt.CommandText = "dbo.[pr_key_tabelle_Update]";
            stmt.CommandType = CommandType.StoredProcedure;
            stmt.Connection = m_scoMainConnection;
            try
            {
                stmt.Parameters.Add(new SqlParameter("@ikeynr", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iKeynr));
                stmt.Parameters.Add(new SqlParameter("@sbeschreibung", SqlDbType.VarChar, 255, ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Proposed, m_sBeschreibung));
                stmt.Parameters.Add(new SqlParameter("@ikey_wert", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iKey_wert));
                stmt.Parameters.Add(new SqlParameter("@imandantnr", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMandantnr));
                stmt.Parameters.Add(new SqlParameter("@baktiv", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bAktiv));
                stmt.Parameters.Add(new SqlParameter("@daerstellt_am", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daErstellt_am));
                stmt.Parameters.Add(new SqlParameter("@damutiert_am", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daMutiert_am));
                stmt.Parameters.Add(new SqlParameter("@imutierer", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMutierer));
                stmt.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

                if (m_bMainConnectionIsCreatedLocal == true)
                {
                    m_scoMainConnection.Open();
                }
                else
                {
                    if (m_cpMainConnectionProvider.bIsTransactionPending == true)
                    {
                        stmt.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
                    }
                }
                m_iRowsAffected = stmt.ExecuteNonQuery();

                m_iErrorCode = (int)stmt.Parameters["@iErrorCode"].Value;
                if (m_iErrorCode != (int)LLBLError.AllOk) throw new Exception("Stored Procedure 'pr_key_tabelle_Update' reported the ErrorCode: " + m_iErrorCode);

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("clsKey_tabelle::Update::Error occured.", ex);
            }
            finally
            {
                if (m_bMainConnectionIsCreatedLocal == true)
                {
                    m_scoMainConnection.Close();
                }
                stmt.Dispose();
            }
        }

        /// <summary>
        /// Removes the row identified by m_iKeynr; the other fields are left unchanged and are not
        /// sent.
        /// </summary>
        public override bool Delete()
        {
            SqlCommand stmt;
            stmt = new SqlCommand();
            stmt.CommandText = "dbo.[pr_key_tabelle_Delete]";
            stmt.CommandType = CommandType.StoredProcedure;
            stmt.Connection = m_scoMainConnection;
            try
            {
                stmt.Parameters.Add(new SqlParameter("@ikeynr", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iKeynr));
                stmt.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

                if (m_bMainConnectionIsCreatedLocal == true)
                {
                    m_scoMainConnection.Open();
                }
                else
                {
                    if (m_cpMainConnectionProvider.bIsTransactionPending == true)
                    {
                        stmt.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
                    }
                }
                m_iRowsAffected = stmt.ExecuteNonQuery();

                m_iErrorCode = (int)stmt.Parameters["@iErrorCode"].Value;
                if (m_iErrorCode != (int)LLBLError.AllOk) throw new Exception("Stored Procedure 'pr_key_tabelle_Delete' reported the ErrorCode: " + m_iErrorCode);

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("clsKey_tabelle::Delete::Error occured.", ex);
            }
            finally
            {
                if (m_bMainConnectionIsCreatedLocal == true)
                {
                    m_scoMainConnection.Close();
                }
                stmt.Dispose();
            }
        }

        /// <summary>
        /// Fetches the row for m_iKeynr into a new DataTable, copies its first row into the fields
        /// and also returns the table.
        /// </summary>
        public override DataTable SelectOne()
        {
            SqlCommand stmt;
            stmt = new SqlCommand();
            stmt.CommandText = "dbo.[pr_key_tabelle_SelectOne]";
            stmt.CommandType = CommandType.StoredProcedure;
            
            DataTable dtbl = new DataTable("key_tabelle");
            // The adapter keeps a reference to this same command object, so the connection,
            // parameters and transaction set later still apply when Fill runs.
            SqlDataAdapter odat = new SqlDataAdapter(stmt);
            stmt.Connection = m_scoMainConnection;
            try
            {
                stmt.Parameters.Add(new SqlParameter("@ikeynr", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iKeynr));
                stmt.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

                if (m_bMainConnectionIsCreatedLocal == true)
                {
                    m_scoMainConnection.Open();
                }
                else
                {
                    if (m_cpMainConnectionProvider.bIsTransactionPending == true)
                    {
                        stmt.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
                    }
                }
                // Fill uses the connection opened above. The output @iErrorCode is only filled in
                // once the result reader is closed, which Fill does before returning, so it is
                // read after this call.
                odat.Fill(dtbl);

                m_iErrorCode = (int)stmt.Parameters["@iErrorCode"].Value;
                if (m_iErrorCode != (int)LLBLError.AllOk) throw new Exception("Stored Procedure 'pr_key_tabelle_SelectOne' reported the ErrorCode: " + m_iErrorCode);

                // An empty result leaves every field as it was and returns the empty table without
                // an error, so callers should check Rows.Count to tell "not found" apart.
                if (dtbl.Rows.Count > 0)
                {
                    m_iKeynr = (int)dtbl.Rows[0]["keynr"];
                    // The key, description and key value are cast without a DBNull check; a NULL
                    // in one of these columns makes the cast throw, and the catch wraps that
                    // exception.
                    m_sBeschreibung = (string)dtbl.Rows[0]["beschreibung"];
                    m_iKey_wert = (int)dtbl.Rows[0]["key_wert"];
                    // Nullable columns map DBNull to the SqlTypes Null value, for example a NULL
                    // mandantnr gives an iMandantnr with IsNull true, which Update would send back
                    // as NULL.
                    m_iMandantnr = (dtbl.Rows[0]["mandantnr"] != DBNull.Value) ?
                        (int)dtbl.Rows[0]["mandantnr"] : SqlInt32.Null;
                    m_bAktiv = (dtbl.Rows[0]["aktiv"] != DBNull.Value) ?
                        (bool)dtbl.Rows[0]["aktiv"] : SqlBoolean.Null;
                    m_daErstellt_am = (dtbl.Rows[0]["erstellt_am"] != DBNull.Value) ?
                        (DateTime)dtbl.Rows[0]["erstellt_am"] : SqlDateTime.Null;
                    m_daMutiert_am = (dtbl.Rows[0]["mutiert_am"] != DBNull.Value) ?
                        (DateTime)dtbl.Rows[0]["mutiert_am"] : SqlDateTime.Null;
                    m_iMutierer = (dtbl.Rows[0]["mutierer"] != DBNull.Value) ?
                        (int)dtbl.Rows[0]["mutierer"] : SqlInt32.Null;
                }

                return dtbl;
            }
            catch (Exception ex)
            {
                throw new Exception("clsKey_tabelle::SelectOne::Error occured.", ex);
            }
            finally
            {
                if (m_bMainConnectionIsCreatedLocal == true)
                {
                    m_scoMainConnection.Close();
                }
                stmt.Dispose();
                odat.Dispose();
            }
        }

        /// <summary>
        /// Returns every row from pr_key_tabelle_SelectAll as a DataTable and leaves the fields
        /// unchanged, unlike SelectOne.
        /// </summary>
        public override DataTable SelectAll()
        {
            SqlCommand stmt;
            stmt = new SqlCommand();
            stmt.CommandText = "dbo.[pr_key_tabelle_SelectAll]";
            stmt.CommandType = CommandType.StoredProcedure;
            
            DataTable dtbl = new DataTable("key_tabelle");
            SqlDataAdapter odat = new SqlDataAdapter(stmt);
            stmt.Connection = m_scoMainConnection;
            try
            {
                stmt.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

                if (m_bMainConnectionIsCreatedLocal == true)
                {
                    m_scoMainConnection.Open();
                }
                else
                {
                    if (m_cpMainConnectionProvider.bIsTransactionPending == true)
                    {
                        stmt.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
                    }
                }
                odat.Fill(dtbl);

                m_iErrorCode = (int)stmt.Parameters["@iErrorCode"].Value;
                if (m_iErrorCode != (int)LLBLError.AllOk) throw new Exception("Stored Procedure 'pr_key_tabelle_SelectAll' reported the ErrorCode: " + m_iErrorCode);

                return dtbl;
            }
            catch (Exception ex)
            {
                throw new Exception("clsKey_tabelle::SelectAll::Error occured.", ex);
            }
            finally
            {
                if (m_bMainConnectionIsCreatedLocal == true)
                {
                    m_scoMainConnection.Close();
                }
                stmt.Dispose();
                // The adapter is disposed together with the command after each call, so no adapter
                // or command outlives a method call.
                odat.Dispose();
            }
        }
        #endregion

        #region "Variable Property Wrappers"
        /// <summary>
        /// Setters for the three columns bound as not nullable reject SqlInt32.Null or
        /// SqlString.Null with ArgumentOutOfRangeException; the properties after them accept Null.
        /// </summary>
        public SqlInt32 iKeynr
        {
            get
            {
                return m_iKeynr;
            }
            set
            {
                // Only an explicit Null is rejected here; a field that was never set is still its
                // default Null, so Update or Delete can still run with a NULL key if iKeynr was
                // never assigned.
                if (value.IsNull)
                {
                    throw new ArgumentOutOfRangeException("iKeynr", "iKeynr can't be NULL");
                }
                m_iKeynr = value;
            }
        }

        public SqlString sBeschreibung
        {
            get
            {
                return m_sBeschreibung;
            }
            set
            {
                if (value.IsNull)
                {
                    throw new ArgumentOutOfRangeException("sBeschreibung", "sBeschreibung can't be NULL");
                }
                m_sBeschreibung = value;
            }
        }

        public SqlInt32 iKey_wert
        {
            get
            {
                return m_iKey_wert;
            }
            set
            {
                if (value.IsNull)
                {
                    throw new ArgumentOutOfRangeException("iKey_wert", "iKey_wert can't be NULL");
                }
                m_iKey_wert = value;
            }
        }

        /// <summary>
        /// Accepts Null, which Insert and Update send to the procedure as a database NULL for
        /// mandantnr.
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
        /// No check is made on the value: the creation and change timestamps are stored exactly as
        /// given, or as NULL.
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
        #endregion
    }
}
