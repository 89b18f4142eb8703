/*
 * Reads a key value for a named table by calling the sp_get_dbkey stored procedure over the
 * connection inherited from clsKey_tabelle. get_dbkey either opens its own local connection using
 * the connectionstring field, or uses the shared provider connection and joins its pending
 * transaction. It then returns the @dbkey output as a string.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace edoka_dms
{
    #region "clsKey_tabelle Class"
    public class clsMyKey_Tabelle : clsKey_tabelle

    #region "Procedures - Method"
        {
            /// <summary>
            /// Used only when the connection is created locally, and copied onto it before opening,
            /// so it must be set before get_dbkey is called.
            /// </summary>
            public string connectionstring = "";
            public string get_dbkey(string Tablename)
            {
                var dbkey = "";

                var sqlStoredProcedureCommand = new SqlCommand();
                sqlStoredProcedureCommand.CommandText = "dbo.[sp_get_dbkey]";
                sqlStoredProcedureCommand.CommandType = CommandType.StoredProcedure;
                sqlStoredProcedureCommand.Connection = m_scoMainConnection;
                if (m_bMainConnectionIsCreatedLocal) sqlStoredProcedureCommand.Connection.ConnectionString = connectionstring;
                var connectionOpened = false;

                try
                {
                    sqlStoredProcedureCommand.Parameters.Add(new SqlParameter("@Tablename", SqlDbType.VarChar, 255, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, Tablename));
                    // Sits at parameter index 1, and its output value is read back by that
                    // position after execution.
                    sqlStoredProcedureCommand.Parameters.Add(new SqlParameter("@dbkey", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, dbkey));
                    sqlStoredProcedureCommand.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

                    if (m_bMainConnectionIsCreatedLocal)
                    {
                        m_scoMainConnection.Open();
                    }
                    else
                    {
                        if (m_cpMainConnectionProvider.bIsTransactionPending == true)
                        {
                            sqlStoredProcedureCommand.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
                        }
                    }


                    // Opens a shared connection that is still closed. If the connection is already
                    // open, as after the local Open above, Open throws InvalidOperationException,
                    // which is ignored. connectionOpened then stays false, so this method does not
                    // close a connection it did not open.
                    try
                    {
                        sqlStoredProcedureCommand.Connection.Open();
                        connectionOpened = true;
                    }
                    catch (InvalidOperationException)
                    {

                    }
                    finally
                    {

                    }


                    sqlStoredProcedureCommand.ExecuteNonQuery();

                    // Reading by index means the order of the Add calls above must not change.
                    dbkey = sqlStoredProcedureCommand.Parameters[1].Value.ToString();

                    if (connectionOpened) sqlStoredProcedureCommand.Connection.Close();
                    return dbkey;
                }
                catch (Exception Ex)
                {
                    // Wraps any failure with the method name and keeps the original as the inner
                    // exception.
                    throw (new Exception("clsKey_tabelle::get_dbkey::Error occured." + Ex.Message, Ex));
                }
                finally
                {
                    // A locally created connection is closed here on every path, including errors.
                    if (m_bMainConnectionIsCreatedLocal)
                    {
                        m_scoMainConnection.Close();
                    }
                    sqlStoredProcedureCommand.Dispose();
                }
            }

        }
    #endregion
    #endregion
}
