/*
 * Reads one row of the dokumenttyp table through the stored procedure pr_dokumenttyp_SelectOne and
 * keeps its columns in SqlTypes fields, which read-only properties expose. Set iDokumenttypnr
 * first, then call SelectOne. Only SelectOne is overridden, so the other database methods throw
 * NotImplementedException from the base class. With its own connection, the object opens and
 * closes it around the read. With a provider, the connection is used as it is, and a pending
 * provider transaction is attached to the command.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace edoka_dms
{
    /// <summary>
    /// Beschreibung der Datenbanktabelle <b>dokumenttyp</b>.
    /// </summary>
    public class clsDokumenttyp : clsDBInteractionBase
    {
        #region Member Variables

        /// <summary>
        /// Each field holds the default SqlTypes value, which is null, until SelectOne finds a row.
        /// </summary>
        SqlInt32 m_iDokumenttypnr;
        SqlString m_sBezeichnung;
        SqlBoolean m_bZu_retournieren;
        SqlInt32 m_iAufbewahrungsfrist_elektronisch;
        SqlInt32 m_iAufbewahrungsfrist_physisch;
        SqlInt32 m_iTage_mutation;
        SqlInt32 m_iDbearbeitungszeit;
        SqlInt32 m_iAnzahl_tage;

        #endregion

        public clsDokumenttyp()
        {
        }

        #region Database interaction methods

        /// <summary><b>Datenbank:</b> Liest die Zeile mit der Nummer iDokumenttypnr aus der Datenbanktabelle dokumenttyp.</summary>
        public override DataTable SelectOne()
        {
            SqlCommand scoSelect = new SqlCommand();
            scoSelect.CommandText = "dbo.[pr_dokumenttyp_SelectOne]";
            scoSelect.CommandType = CommandType.StoredProcedure;
            DataTable dstResultTable = new DataTable("dokumenttyp");
            SqlDataAdapter sdaSelectAdapter = new SqlDataAdapter(scoSelect);
            scoSelect.Connection = m_scoMainConnection;

            try
            {
                // A key that was never set goes in as a null SqlInt32.
                scoSelect.Parameters.Add(new SqlParameter("@idokumenttypnr", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iDokumenttypnr));
                scoSelect.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

                if (m_bMainConnectionIsCreatedLocal)
                    m_scoMainConnection.Open();
                else
                {
                    if (m_cpMainConnectionProvider.bIsTransactionPending == true)
                        scoSelect.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
                }

                sdaSelectAdapter.Fill(dstResultTable);
                // This is read after Fill, once the procedure has run. A null error code makes the
                // int cast throw, and that exception is wrapped like any other failure.
                m_iErrorCode = (int)scoSelect.Parameters["@iErrorCode"].Value;
                // Any code other than AllOk fails the read, even when rows came back.
                if (m_iErrorCode != (int)LLBLError.AllOk)
                    throw new Exception("Stored Procedure 'pr_dokumenttyp_SelectOne' reported the ErrorCode: " + m_iErrorCode);

                // With no row, every field keeps its value. For example, after reading number 3,
                // then setting 7 and finding nothing, sBezeichnung still holds 3's text; only the
                // empty table shows the miss.
                if (dstResultTable.Rows.Count > 0)
                {
                    // The key column is cast without a DBNull check. Each other column turns
                    // DBNull into its SqlTypes Null, so a NULL zu_retournieren gives
                    // bZu_retournieren.IsNull true rather than false.
                    m_iDokumenttypnr = (int)dstResultTable.Rows[0]["dokumenttypnr"];
                    m_sBezeichnung = dstResultTable.Rows[0]["bezeichnung"] == System.DBNull.Value ? SqlString.Null : (string)dstResultTable.Rows[0]["bezeichnung"];
                    m_bZu_retournieren = dstResultTable.Rows[0]["zu_retournieren"] == System.DBNull.Value ? SqlBoolean.Null : (bool)dstResultTable.Rows[0]["zu_retournieren"];
                    m_iAufbewahrungsfrist_elektronisch = dstResultTable.Rows[0]["aufbewahrungsfrist_elektronisch"] == System.DBNull.Value ? SqlInt32.Null : (int)dstResultTable.Rows[0]["aufbewahrungsfrist_elektronisch"];
                    m_iAufbewahrungsfrist_physisch = dstResultTable.Rows[0]["aufbewahrungsfrist_physisch"] == System.DBNull.Value ? SqlInt32.Null : (int)dstResultTable.Rows[0]["aufbewahrungsfrist_physisch"];
                    m_iTage_mutation = dstResultTable.Rows[0]["tage_mutation"] == System.DBNull.Value ? SqlInt32.Null : (int)dstResultTable.Rows[0]["tage_mutation"];
                    m_iDbearbeitungszeit = dstResultTable.Rows[0]["dbearbeitungszeit"] == System.DBNull.Value ? SqlInt32.Null : (int)dstResultTable.Rows[0]["dbearbeitungszeit"];
                    m_iAnzahl_tage = dstResultTable.Rows[0]["anzahl_tage"] == System.DBNull.Value ? SqlInt32.Null : (int)dstResultTable.Rows[0]["anzahl_tage"];
                }

                return dstResultTable;
            }
            catch (System.Exception ex)
            {
                // Every failure, including the error-code exception above, reaches the caller as
                // one Exception with this message and the cause as InnerException.
                throw new System.Exception("clsDokumenttyp::SelectOne::Error occured.", ex);
            }
            finally
            {
                // A provider's connection is not closed here, so it stays as the provider's owner
                // left it.
                if (m_bMainConnectionIsCreatedLocal)
                    m_scoMainConnection.Close();
                scoSelect.Dispose();
                sdaSelectAdapter.Dispose();
            }
        }
        #endregion

        #region Public Properties

        public SqlInt32 iDokumenttypnr
        {
            get { return m_iDokumenttypnr; }
            set
            {
                // Refusing null here keeps the lookup key from being cleared once it is set.
                if (value.IsNull)
                    throw new System.ArgumentOutOfRangeException("iDokumenttypnr", "iDokumenttypnr can't be NULL");
                m_iDokumenttypnr = value;
            }
        }

        public SqlString sBezeichnung
        {
            get { return m_sBezeichnung; }
        }

        public SqlBoolean bZu_retournieren
        {
            get { return m_bZu_retournieren; }
        }

        public SqlInt32 iAufbewahrungsfrist_elektronisch
        {
            get { return m_iAufbewahrungsfrist_elektronisch; }
        }

        public SqlInt32 iAufbewahrungsfrist_physisch
        {
            get { return m_iAufbewahrungsfrist_physisch; }
        }

        public SqlInt32 iTage_mutation
        {
            get { return m_iTage_mutation; }
        }

        public SqlInt32 iDbearbeitungszeit
        {
            get { return m_iDbearbeitungszeit; }
        }

        public SqlInt32 iAnzahl_tage
        {
            get { return m_iAnzahl_tage; }
        }

        #endregion
    }
}
