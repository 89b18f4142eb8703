using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace edoka_dms
{
    /// <summary>
    /// Beschreibung der Datenbanktabelle <b>dokumentstatus</b>.
    /// </summary>
    public class clsDokumentstatus : clsDBInteractionBase
    {
        #region Member Variables

        /// <summary>
        /// Attribut <b>bFolgestatus_durch_anderen_verantwortlichen</b>
        /// </summary>
        /// <remarks>
        /// Column Description: Kennzeichnen, dass der darauffolgende Status durch jemand anderes bearbeitet wird.
        /// </remarks>
        SqlBoolean m_bFolgestatus_durch_anderen_verantwortlichen;

        /// <summary>
        /// Attribut <b>bDokumentbearbeitung_moeglich</b>
        /// </summary>
        /// <remarks>
        /// Column Description: Kennzeichnen, dass das Dokument in diesem Status bearbeitet werden kann.
        /// </remarks>
        SqlBoolean m_bDokumentbearbeitung_moeglich;

        /// <summary>
        /// Attribut <b>bDokument_ausgangsarchivieren</b>
        /// </summary>
        /// <remarks>
        /// Column Description: Kennzeichnen, dass das Dokument in diesem Status ausgangsarchiviert werden soll.
        /// </remarks>
        SqlBoolean m_bDokument_ausgangsarchivieren;

        /// <summary>
        /// Attribut <b>bDokument_bearbeitung_abgeschlossen</b>
        /// </summary>
        /// <remarks>
        /// Column Description: Kennzeichnen, dass die Bearbeitung des Dokument in diesem Status abgeschlossen (in Frankreich erledigt) ist.
        /// </remarks>
        SqlBoolean m_bDokument_bearbeitung_abgeschlossen;

        /// <summary>
        /// Attribut <b>bAktiv</b>
        /// </summary>
        /// <remarks>
        /// Column Description: Aktiv setzen, dass der Datensatz aktiv ist.
        /// </remarks>
        SqlBoolean m_bAktiv;

        /// <summary>
        /// Column Description: Erstelldatum
        /// </summary>
        SqlDateTime m_daErstellt_am;

        /// <summary>
        /// Column Description: Erfassungsdatum
        /// </summary>
        SqlDateTime m_daMutiert_am;

        /// <summary>
        /// Attribut <b>iDokumentstatusnr</b>
        /// </summary>
        /// <remarks>
        /// Primary Key, designated Column:<br></br>
        ///Column Description: Primary Key
        /// </remarks>
        SqlInt32 m_iDokumentstatusnr;

        /// <summary>
        /// Attribut <b>iDokumenttypnr</b>
        /// </summary>
        /// <remarks>
        /// Column Description: Verweist auf den jeweiligen Dokumententyp.
        /// </remarks>
        SqlInt32 m_iDokumenttypnr;

        /// <summary>
        /// Attribut <b>iStatustypnr</b>
        /// </summary>
        /// <remarks>
        /// Column Description: Verweist auf die verknüpfte Statustypnr. Ein Status kann mehreren Statustypen angehören (In Arbeit, Abgeschlossen, Rückmeldung erhalten).
        /// </remarks>
        SqlInt32 m_iStatustypnr;

        /// <summary>
        /// Attribut <b>iStatus_bezeichnungnr</b>
        /// </summary>
        /// <remarks>
        /// Column Description: Verweist auf die Statusbezeichnung.
        /// </remarks>
        SqlInt32 m_iStatus_bezeichnungnr;

        /// <summary>
        /// Attribut <b>iReihenfolge</b>
        /// </summary>
        /// <remarks>
        /// Column Description: Um die Reihenfolge der Stati zu beschreiben, eine sortierbare Zahl.
        /// </remarks>
        SqlInt32 m_iReihenfolge;

        /// <summary>
        /// Attribut iErledigung_ab
        /// </summary>
        SqlInt32 m_iErledigung_ab;

        /// <summary>
        /// Attribut <b>iMandantnr</b>
        /// </summary>
        /// <remarks>
        /// Column Description: Verweist auf den Benutzer-Mandanten
        /// </remarks>
        SqlInt32 m_iMandantnr;

        /// <summary>
        /// Column Description: Erfasser
        /// </summary>
        SqlInt32 m_iMutierer;

        /// <summary>
        /// Attribut <b>iStatustyp</b>
        /// </summary>
        SqlInt32 m_iStatustyp;

        #endregion

        /// <summary>
        /// Every SqlInt32, SqlBoolean and SqlDateTime field starts as its SQL Null value. The Null
        /// checks in the setters only run on assignment, so a fresh instance sends NULL for every
        /// column until each property has been set.
        /// </summary>
        public clsDokumentstatus()
        {
        }

        #region Database interaction methods

        /// <summary><b>Datenbank:</b> Fügt eine neue Zeile in die Datenbanktabelle dokumentstatus ein.</summary>
        /// <remarks>
        /// <b>Parameters of the called stored procedure:</b>
        /// <br><b>@idokumentstatusnr</b> - Attribut m_iDokumentstatusnr</br>
        /// <br><b>@idokumenttypnr</b> - Attribut m_iDokumenttypnr</br>
        /// <br><b>@istatustypnr</b> - Attribut m_iStatustypnr</br>
        /// <br><b>@istatus_bezeichnungnr</b> - Attribut m_iStatus_bezeichnungnr</br>
        /// <br><b>@ireihenfolge</b> - Attribut m_iReihenfolge</br>
        /// <br><b>@bfolgestatus_durch_anderen_verantwortlichen</b> - Attribut m_bFolgestatus_durch_anderen_verantwortlichen</br>
        /// <br><b>@bdokumentbearbeitung_moeglich</b> - Attribut m_bDokumentbearbeitung_moeglich</br>
        /// <br><b>@ierledigung_ab</b> - Attribut m_iErledigung_ab</br>
        /// <br><b>@bdokument_ausgangsarchivieren</b> - Attribut m_bDokument_ausgangsarchivieren</br>
        /// <br><b>@bdokument_bearbeitung_abgeschlossen</b> - Attribut m_bDokument_bearbeitung_abgeschlossen</br>
        /// <br><b>@imandantnr</b> - Attribut m_iMandantnr</br>
        /// <br><b>@baktiv</b> - Attribut m_bAktiv</br>
        /// <br><b>@daerstellt_am</b> - Attribut m_daErstellt_am</br>
        /// <br><b>@damutiert_am</b> - Attribut m_daMutiert_am</br>
        /// <br><b>@imutierer</b> - Attribut m_iMutierer</br>
        /// <br><b>@istatustyp</b> - Attribut m_iStatustyp</br>
        /// <br><b>@iErrorCode</b> - return code from the stored procedure</br>
        /// </remarks>
        public override bool Insert()
        {
            // The caller supplies the key: @idokumentstatusnr is input only, so Insert never
            // writes a generated number back into m_iDokumentstatusnr.
            SqlCommand scoInsert = new SqlCommand();
            scoInsert.CommandText = "dbo.[pr_dokumentstatus_Insert]";
            scoInsert.CommandType = CommandType.StoredProcedure;
            scoInsert.Connection = m_scoMainConnection;

            try
            {
                // The isNullable flags are false for the five attributes whose setters reject Null
                // and true for the rest. A field holding SqlInt32.Null or SqlBoolean.Null is sent
                // as a database NULL.
                scoInsert.Parameters.Add(new SqlParameter("@idokumentstatusnr", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iDokumentstatusnr));
                scoInsert.Parameters.Add(new SqlParameter("@idokumenttypnr", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iDokumenttypnr));
                scoInsert.Parameters.Add(new SqlParameter("@istatustypnr", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iStatustypnr));
                scoInsert.Parameters.Add(new SqlParameter("@istatus_bezeichnungnr", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iStatus_bezeichnungnr));
                scoInsert.Parameters.Add(new SqlParameter("@ireihenfolge", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iReihenfolge));
                scoInsert.Parameters.Add(new SqlParameter("@bfolgestatus_durch_anderen_verantwortlichen", SqlDbType.Bit, 1, ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Proposed, m_bFolgestatus_durch_anderen_verantwortlichen));
                scoInsert.Parameters.Add(new SqlParameter("@bdokumentbearbeitung_moeglich", SqlDbType.Bit, 1, ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Proposed, m_bDokumentbearbeitung_moeglich));
                scoInsert.Parameters.Add(new SqlParameter("@ierledigung_ab", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iErledigung_ab));
                scoInsert.Parameters.Add(new SqlParameter("@bdokument_ausgangsarchivieren", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bDokument_ausgangsarchivieren));
                scoInsert.Parameters.Add(new SqlParameter("@bdokument_bearbeitung_abgeschlossen", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bDokument_bearbeitung_abgeschlossen));
                scoInsert.Parameters.Add(new SqlParameter("@imandantnr", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMandantnr));
                scoInsert.Parameters.Add(new SqlParameter("@baktiv", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bAktiv));
                scoInsert.Parameters.Add(new SqlParameter("@daerstellt_am", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daErstellt_am));
                scoInsert.Parameters.Add(new SqlParameter("@damutiert_am", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daMutiert_am));
                scoInsert.Parameters.Add(new SqlParameter("@imutierer", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMutierer));
                scoInsert.Parameters.Add(new SqlParameter("@istatustyp", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iStatustyp));
                // m_iErrorCode is passed only to complete the constructor. As an output parameter
                // its current value is not sent; the procedure's value is read back after
                // execution.
                scoInsert.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

                // A locally created connection is opened per call and closed in finally, so each
                // call stands on its own and no transaction spans two calls.
                if (m_bMainConnectionIsCreatedLocal)
                    m_scoMainConnection.Open();
                else
                {
                    // On a shared connection with an open transaction, the command must carry that
                    // transaction, because ADO.NET refuses to run a command on a connection with a
                    // pending local transaction unless the command is enlisted. Without a pending
                    // transaction the provider's connection is used as it is and is expected to be
                    // open already.
                    if (m_cpMainConnectionProvider.bIsTransactionPending == true)
                        scoInsert.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
                }

                // The row count is kept in m_iRowsAffected but not checked. Success depends only
                // on the error code, so zero affected rows still returns true.
                m_iRowsAffected = scoInsert.ExecuteNonQuery();
                // Output parameters are populated only once the command has finished, so this read
                // must follow ExecuteNonQuery.
                m_iErrorCode = (int)scoInsert.Parameters["@iErrorCode"].Value;
                // Any code other than AllOk becomes an exception, so the method either returns
                // true or throws; it never returns false.
                if (m_iErrorCode != (int)LLBLError.AllOk)
                    throw new Exception("Stored Procedure 'pr_dokumentstatus_Insert' reported the ErrorCode: " + m_iErrorCode);

                return true;
            }
            catch (System.Exception ex)
            {
                // Every failure, including the error-code exception above, is rethrown as a plain
                // Exception naming class and method, with the original kept as InnerException.
                // Callers must look there to tell a connection or SQL error from a reported error
                // code.
                throw new System.Exception("clsDokumentstatus::Insert::Error occured.", ex);
            }
            finally
            {
                // Only a connection opened here is closed here; a provider's connection stays open
                // so further commands can share its transaction.
                if (m_bMainConnectionIsCreatedLocal)
                    m_scoMainConnection.Close();
                // Disposed in finally so the command is released on both the success and the error
                // path.
                scoInsert.Dispose();
            }
        }

        /// <summary><b>Datenbank:</b> Überschreibt die Attribut-Werte in einer existierenden Zeile in der Datenbanktabelle dokumentstatus.</summary>
        /// <remarks>
        /// <b>Parameters of the called stored procedure:</b>
        /// <br><b>@idokumentstatusnr</b> - Attribut m_iDokumentstatusnr</br>
        /// <br><b>@idokumenttypnr</b> - Attribut m_iDokumenttypnr</br>
        /// <br><b>@istatustypnr</b> - Attribut m_iStatustypnr</br>
        /// <br><b>@istatus_bezeichnungnr</b> - Attribut m_iStatus_bezeichnungnr</br>
        /// <br><b>@ireihenfolge</b> - Attribut m_iReihenfolge</br>
        /// <br><b>@bfolgestatus_durch_anderen_verantwortlichen</b> - Attribut m_bFolgestatus_durch_anderen_verantwortlichen</br>
        /// <br><b>@bdokumentbearbeitung_moeglich</b> - Attribut m_bDokumentbearbeitung_moeglich</br>
        /// <br><b>@ierledigung_ab</b> - Attribut m_iErledigung_ab</br>
        /// <br><b>@bdokument_ausgangsarchivieren</b> - Attribut m_bDokument_ausgangsarchivieren</br>
        /// <br><b>@bdokument_bearbeitung_abgeschlossen</b> - Attribut m_bDokument_bearbeitung_abgeschlossen</br>
        /// <br><b>@imandantnr</b> - Attribut m_iMandantnr</br>
        /// <br><b>@baktiv</b> - Attribut m_bAktiv</br>
        /// <br><b>@daerstellt_am</b> - Attribut m_daErstellt_am</br>
        /// <br><b>@damutiert_am</b> - Attribut m_daMutiert_am</br>
        /// <br><b>@imutierer</b> - Attribut m_iMutierer</br>
        /// <br><b>@istatustyp</b> - Attribut m_iStatustyp</br>
        /// <br><b>@iErrorCode</b> - return code from the stored procedure</br>
        /// </remarks>
        public override bool Update()
        {
            // Update passes every field, including those never loaded or set. The whole row should
            // be loaded through SelectOne or fully assigned first, since any field left at Null is
            // sent as NULL.
            SqlCommand scoUpdate = new SqlCommand();
            scoUpdate.CommandText = "dbo.[pr_dokumentstatus_Update]";
            scoUpdate.CommandType = CommandType.StoredProcedure;
            scoUpdate.Connection = m_scoMainConnection;

            try
            {
                scoUpdate.Parameters.Add(new SqlParameter("@idokumentstatusnr", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iDokumentstatusnr));
                scoUpdate.Parameters.Add(new SqlParameter("@idokumenttypnr", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iDokumenttypnr));
                scoUpdate.Parameters.Add(new SqlParameter("@istatustypnr", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iStatustypnr));
                scoUpdate.Parameters.Add(new SqlParameter("@istatus_bezeichnungnr", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iStatus_bezeichnungnr));
                scoUpdate.Parameters.Add(new SqlParameter("@ireihenfolge", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iReihenfolge));
                scoUpdate.Parameters.Add(new SqlParameter("@bfolgestatus_durch_anderen_verantwortlichen", SqlDbType.Bit, 1, ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Proposed, m_bFolgestatus_durch_anderen_verantwortlichen));
                scoUpdate.Parameters.Add(new SqlParameter("@bdokumentbearbeitung_moeglich", SqlDbType.Bit, 1, ParameterDirection.Input, false, 0, 0, "", DataRowVersion.Proposed, m_bDokumentbearbeitung_moeglich));
                scoUpdate.Parameters.Add(new SqlParameter("@ierledigung_ab", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iErledigung_ab));
                scoUpdate.Parameters.Add(new SqlParameter("@bdokument_ausgangsarchivieren", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bDokument_ausgangsarchivieren));
                scoUpdate.Parameters.Add(new SqlParameter("@bdokument_bearbeitung_abgeschlossen", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bDokument_bearbeitung_abgeschlossen));
                scoUpdate.Parameters.Add(new SqlParameter("@imandantnr", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMandantnr));
                scoUpdate.Parameters.Add(new SqlParameter("@baktiv", SqlDbType.Bit, 1, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_bAktiv));
                scoUpdate.Parameters.Add(new SqlParameter("@daerstellt_am", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daErstellt_am));
                scoUpdate.Parameters.Add(new SqlParameter("@damutiert_am", SqlDbType.DateTime, 8, ParameterDirection.Input, true, 0, 0, "", DataRowVersion.Proposed, m_daMutiert_am));
                scoUpdate.Parameters.Add(new SqlParameter("@imutierer", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iMutierer));
                scoUpdate.Parameters.Add(new SqlParameter("@istatustyp", SqlDbType.Int, 4, ParameterDirection.Input, true, 10, 0, "", DataRowVersion.Proposed, m_iStatustyp));
                scoUpdate.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

                // Same connection rule as Insert: a locally created connection is opened and
                // closed per call, otherwise the provider's connection is reused and its pending
                // transaction enlisted.
                if (m_bMainConnectionIsCreatedLocal)
                    m_scoMainConnection.Open();
                else
                {
                    if (m_cpMainConnectionProvider.bIsTransactionPending == true)
                        scoUpdate.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
                }

                m_iRowsAffected = scoUpdate.ExecuteNonQuery();
                // Read only after ExecuteNonQuery completes; before that the output parameter
                // holds no result.
                m_iErrorCode = (int)scoUpdate.Parameters["@iErrorCode"].Value;
                if (m_iErrorCode != (int)LLBLError.AllOk)
                    throw new Exception("Stored Procedure 'pr_dokumentstatus_Update' reported the ErrorCode: " + m_iErrorCode);

                return true;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("clsDokumentstatus::Update::Error occured.", ex);
            }
            finally
            {
                if (m_bMainConnectionIsCreatedLocal)
                    m_scoMainConnection.Close();
                scoUpdate.Dispose();
            }
        }

        /// <summary><b>Datenbank:</b> Löscht eine Zeile aus der Datenbanktabelle dokumentstatus.</summary>
        /// <remarks>
        /// <b>Parameters of the called stored procedure:</b>
        /// <br><b>@idokumentstatusnr</b> - Attribut m_iDokumentstatusnr</br>
        /// <br><b>@iErrorCode</b> - return code from the stored procedure</br>
        /// </remarks>
        public override bool Delete()
        {
            // Only m_iDokumentstatusnr identifies the row. The other fields are not sent and keep
            // their values in this object after the delete.
            SqlCommand scoDelete = new SqlCommand();
            scoDelete.CommandText = "dbo.[pr_dokumentstatus_Delete]";
            scoDelete.CommandType = CommandType.StoredProcedure;
            scoDelete.Connection = m_scoMainConnection;

            try
            {
                scoDelete.Parameters.Add(new SqlParameter("@idokumentstatusnr", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iDokumentstatusnr));
                scoDelete.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

                if (m_bMainConnectionIsCreatedLocal)
                    m_scoMainConnection.Open();
                else
                {
                    if (m_cpMainConnectionProvider.bIsTransactionPending == true)
                        scoDelete.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
                }

                // As with Update, a key that matches no row still returns true as long as the
                // procedure reports AllOk.
                m_iRowsAffected = scoDelete.ExecuteNonQuery();
                m_iErrorCode = (int)scoDelete.Parameters["@iErrorCode"].Value;
                if (m_iErrorCode != (int)LLBLError.AllOk)
                    throw new Exception("Stored Procedure 'pr_dokumentstatus_Delete' reported the ErrorCode: " + m_iErrorCode);

                return true;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("clsDokumentstatus::Delete::Error occured.", ex);
            }
            finally
            {
                if (m_bMainConnectionIsCreatedLocal)
                    m_scoMainConnection.Close();
                scoDelete.Dispose();
            }
        }

        /// <summary><b>Datenbank:</b> Wählt eine Zeile aus der Datenbanktabelle dokumentstatus.</summary>
        /// <remarks>Die Daten werden in die Attribute der Klasse kopiert.
        /// <br><b>Parameters of the called stored procedure:</b>
        /// <br><b>@idokumentstatusnr</b> - Attribut m_iDokumentstatusnr</br>
        /// <br><b>@iErrorCode</b> - return code from the stored procedure</br>
        /// </remarks>
        public override DataTable SelectOne()
        {
            // m_iDokumentstatusnr must be set beforehand. On success the first returned row
            // overwrites all fields of this object, and the table is also returned to the caller.
            SqlCommand scoSelect = new SqlCommand();
            scoSelect.CommandText = "dbo.[pr_dokumentstatus_SelectOne]";
            scoSelect.CommandType = CommandType.StoredProcedure;
            DataTable dstResultTable = new DataTable("dokumentstatus");
            // The adapter wraps this same command, so the parameters, connection and transaction
            // assigned below also apply to Fill.
            SqlDataAdapter sdaSelectAdapter = new SqlDataAdapter(scoSelect);
            scoSelect.Connection = m_scoMainConnection;

            try
            {
                scoSelect.Parameters.Add(new SqlParameter("@idokumentstatusnr", SqlDbType.Int, 4, ParameterDirection.Input, false, 10, 0, "", DataRowVersion.Proposed, m_iDokumentstatusnr));
                scoSelect.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

                if (m_bMainConnectionIsCreatedLocal)
                    m_scoMainConnection.Open();
                else
                {
                    if (m_cpMainConnectionProvider.bIsTransactionPending == true)
                        scoSelect.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
                }

                // Fill runs the procedure and closes its reader before returning, which is what
                // makes the output parameter readable on the next line.
                sdaSelectAdapter.Fill(dstResultTable);
                m_iErrorCode = (int)scoSelect.Parameters["@iErrorCode"].Value;
                if (m_iErrorCode != (int)LLBLError.AllOk)
                    throw new Exception("Stored Procedure 'pr_dokumentstatus_SelectOne' reported the ErrorCode: " + m_iErrorCode);

                // An empty result leaves every field holding its earlier value. A key with no row
                // therefore shows up only as a zero row count in the returned table, never as an
                // exception.
                if (dstResultTable.Rows.Count > 0)
                {
                    // These five columns are cast without a DBNull test, matching the setters that
                    // refuse Null for them. A NULL in any of them makes the cast throw, which
                    // surfaces as the wrapped SelectOne exception.
                    m_iDokumentstatusnr = (int)dstResultTable.Rows[0]["dokumentstatusnr"];
                    // Nullable columns map DBNull to the SqlTypes Null value, so the field
                    // round-trips through Update as NULL again.
                    m_iDokumenttypnr = dstResultTable.Rows[0]["dokumenttypnr"] == System.DBNull.Value ? SqlInt32.Null : (int)dstResultTable.Rows[0]["dokumenttypnr"];
                    m_iStatustypnr = dstResultTable.Rows[0]["statustypnr"] == System.DBNull.Value ? SqlInt32.Null : (int)dstResultTable.Rows[0]["statustypnr"];
                    m_iStatus_bezeichnungnr = dstResultTable.Rows[0]["status_bezeichnungnr"] == System.DBNull.Value ? SqlInt32.Null : (int)dstResultTable.Rows[0]["status_bezeichnungnr"];
                    m_iReihenfolge = (int)dstResultTable.Rows[0]["reihenfolge"];
                    m_bFolgestatus_durch_anderen_verantwortlichen = (bool)dstResultTable.Rows[0]["folgestatus_durch_anderen_verantwortlichen"];
                    m_bDokumentbearbeitung_moeglich = (bool)dstResultTable.Rows[0]["dokumentbearbeitung_moeglich"];
                    m_iErledigung_ab = (int)dstResultTable.Rows[0]["erledigung_ab"];
                    m_bDokument_ausgangsarchivieren = dstResultTable.Rows[0]["dokument_ausgangsarchivieren"] == System.DBNull.Value ? SqlBoolean.Null : (bool)dstResultTable.Rows[0]["dokument_ausgangsarchivieren"];
                    m_bDokument_bearbeitung_abgeschlossen = dstResultTable.Rows[0]["dokument_bearbeitung_abgeschlossen"] == System.DBNull.Value ? SqlBoolean.Null : (bool)dstResultTable.Rows[0]["dokument_bearbeitung_abgeschlossen"];
                    m_iMandantnr = dstResultTable.Rows[0]["mandantnr"] == System.DBNull.Value ? SqlInt32.Null : (int)dstResultTable.Rows[0]["mandantnr"];
                    m_bAktiv = dstResultTable.Rows[0]["aktiv"] == System.DBNull.Value ? SqlBoolean.Null : (bool)dstResultTable.Rows[0]["aktiv"];
                    m_daErstellt_am = dstResultTable.Rows[0]["erstellt_am"] == System.DBNull.Value ? SqlDateTime.Null : (System.DateTime)dstResultTable.Rows[0]["erstellt_am"];
                    m_daMutiert_am = dstResultTable.Rows[0]["mutiert_am"] == System.DBNull.Value ? SqlDateTime.Null : (System.DateTime)dstResultTable.Rows[0]["mutiert_am"];
                    m_iMutierer = dstResultTable.Rows[0]["mutierer"] == System.DBNull.Value ? SqlInt32.Null : (int)dstResultTable.Rows[0]["mutierer"];
                    m_iStatustyp = dstResultTable.Rows[0]["statustyp"] == System.DBNull.Value ? SqlInt32.Null : (int)dstResultTable.Rows[0]["statustyp"];
                }

                return dstResultTable;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("clsDokumentstatus::SelectOne::Error occured.", ex);
            }
            finally
            {
                if (m_bMainConnectionIsCreatedLocal)
                    m_scoMainConnection.Close();
                scoSelect.Dispose();
                // The adapter is disposed with the command; the returned DataTable stays usable
                // because Fill has already copied the rows into it.
                sdaSelectAdapter.Dispose();
            }
        }

        /// <summary><b>Datenbank:</b> Wählt alle Zeilen aus der Datenbanktabelle dokumentstatus.</summary>
        /// <remarks>
        /// <b>Parameters of the called stored procedure:</b>
        /// <br><b>@iErrorCode</b> - return code from the stored procedure</br>
        /// </remarks>
        public override DataTable SelectAll()
        {
            // Returns the raw table. Unlike SelectOne, no field of this object is changed, and
            // NULL columns stay as DBNull in the rows.
            SqlCommand scoSelect = new SqlCommand();
            scoSelect.CommandText = "dbo.[pr_dokumentstatus_SelectAll]";
            scoSelect.CommandType = CommandType.StoredProcedure;
            DataTable dstResultTable = new DataTable("dokumentstatus");
            SqlDataAdapter sdaSelectAdapter = new SqlDataAdapter(scoSelect);
            scoSelect.Connection = m_scoMainConnection;

            try
            {
                // The error code is the only parameter, so the procedure receives no filter and no
                // key.
                scoSelect.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4, ParameterDirection.Output, true, 10, 0, "", DataRowVersion.Proposed, m_iErrorCode));

                if (m_bMainConnectionIsCreatedLocal)
                    m_scoMainConnection.Open();
                else
                {
                    if (m_cpMainConnectionProvider.bIsTransactionPending == true)
                        scoSelect.Transaction = m_cpMainConnectionProvider.stCurrentTransaction;
                }

                sdaSelectAdapter.Fill(dstResultTable);
                m_iErrorCode = (int)scoSelect.Parameters["@iErrorCode"].Value;
                if (m_iErrorCode != (int)LLBLError.AllOk)
                    throw new Exception("Stored Procedure 'pr_dokumentstatus_SelectAll' reported the ErrorCode: " + m_iErrorCode);

                return dstResultTable;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("clsDokumentstatus::SelectAll::Error occured.", ex);
            }
            finally
            {
                if (m_bMainConnectionIsCreatedLocal)
                    m_scoMainConnection.Close();
                scoSelect.Dispose();
                sdaSelectAdapter.Dispose();
            }
        }
        #endregion


        #region Public Properties

        /// <summary>
        /// Attribut <b>iDokumentstatusnr</b>
        /// </summary>
        /// <definition>
        /// Primary Key, designated Column:<br></br>
        ///Column Description: Primary Key
        /// </definition>
        public SqlInt32 iDokumentstatusnr
        {
            get { return m_iDokumentstatusnr; }
            set
            {
                // The five setters with this check match the parameters sent with isNullable false
                // and the columns SelectOne casts without a DBNull test. Assigning Null throws
                // ArgumentOutOfRangeException and leaves the field unchanged.
                if (value.IsNull)
                    throw new System.ArgumentOutOfRangeException("iDokumentstatusnr", "iDokumentstatusnr can't be NULL");
                m_iDokumentstatusnr = value;
            }
        }

        /// <summary>
        /// Attribut <b>iDokumenttypnr</b>
        /// </summary>
        /// <definition>
        /// Column Description: Verweist auf den jeweiligen Dokumententyp.
        /// </definition>
        public SqlInt32 iDokumenttypnr
        {
            get { return m_iDokumenttypnr; }
            // No Null check here: Null is an accepted value and is sent to the database as NULL.
            set { m_iDokumenttypnr = value; }
        }

        /// <summary>
        /// Attribut <b>iStatustypnr</b>
        /// </summary>
        /// <definition>
        /// Column Description: Verweist auf die verknüpfte Statustypnr. Ein Status kann mehreren Statustypen angehören (In Arbeit, Abgeschlossen, Rückmeldung erhalten).
        /// </definition>
        public SqlInt32 iStatustypnr
        {
            get { return m_iStatustypnr; }
            set { m_iStatustypnr = value; }
        }

        /// <summary>
        /// Attribut <b>iStatus_bezeichnungnr</b>
        /// </summary>
        /// <definition>
        /// Column Description: Verweist auf die Statusbezeichnung.
        /// </definition>
        public SqlInt32 iStatus_bezeichnungnr
        {
            get { return m_iStatus_bezeichnungnr; }
            set { m_iStatus_bezeichnungnr = value; }
        }

        /// <summary>
        /// Attribut <b>iReihenfolge</b>
        /// </summary>
        /// <definition>
        /// Column Description: Um die Reihenfolge der Stati zu beschreiben, eine sortierbare Zahl.
        /// </definition>
        public SqlInt32 iReihenfolge
        {
            get { return m_iReihenfolge; }
            set
            {
                if (value.IsNull)
                    throw new System.ArgumentOutOfRangeException("iReihenfolge", "iReihenfolge can't be NULL");
                m_iReihenfolge = value;
            }
        }

        /// <summary>
        /// Attribut<b>bFolgestatus_durch_anderen_verantwortlichen</b>
        /// </summary>
        /// <definition>
        /// Column Description: Kennzeichnen, dass der darauffolgende Status durch jemand anderes bearbeitet wird.
        /// </definition>
        public SqlBoolean bFolgestatus_durch_anderen_verantwortlichen
        {
            get { return m_bFolgestatus_durch_anderen_verantwortlichen; }
            set
            {
                if (value.IsNull)
                    throw new System.ArgumentOutOfRangeException("bFolgestatus_durch_anderen_verantwortlichen", "bFolgestatus_durch_anderen_verantwortlichen can't be NULL");
                m_bFolgestatus_durch_anderen_verantwortlichen = value;
            }
        }

        /// <summary>
        /// Attribut <b>bDokumentbearbeitung_moeglich</b>
        /// </summary>
        /// <definition>
        /// Column Description: Kennzeichnen, dass das Dokument in diesem Status bearbeitet werden kann.
        /// </definition>
        public SqlBoolean bDokumentbearbeitung_moeglich
        {
            get { return m_bDokumentbearbeitung_moeglich; }
            set
            {
                if (value.IsNull)
                    throw new System.ArgumentOutOfRangeException("bDokumentbearbeitung_moeglich", "bDokumentbearbeitung_moeglich can't be NULL");
                m_bDokumentbearbeitung_moeglich = value;
            }
        }

        /// <summary>
        /// Attribut <b>iErledigung_ab</b>
        /// </summary>
        public SqlInt32 iErledigung_ab
        {
            get { return m_iErledigung_ab; }
            set
            {
                if (value.IsNull)
                    throw new System.ArgumentOutOfRangeException("iErledigung_ab", "iErledigung_ab can't be NULL");
                m_iErledigung_ab = value;
            }
        }

        /// <summary>
        /// Attribut <b>bDokument_ausgangsarchivieren</b>
        /// </summary>
        /// <definition>
        /// Column Description: Kennzeichnen, dass das Dokument in diesem Status ausgangsarchiviert werden soll.
        /// </definition>
        public SqlBoolean bDokument_ausgangsarchivieren
        {
            get { return m_bDokument_ausgangsarchivieren; }
            set { m_bDokument_ausgangsarchivieren = value; }
        }

        /// <summary>
        /// Attribut <b>bDokument_bearbeitung_abgeschlossen</b>
        /// </summary>
        /// <definition>
        /// Column Description: Kennzeichnen, dass die Bearbeitung des Dokument in diesem Status abgeschlossen (in Frankreich erledigt) ist.
        /// </definition>
        public SqlBoolean bDokument_bearbeitung_abgeschlossen
        {
            get { return m_bDokument_bearbeitung_abgeschlossen; }
            set { m_bDokument_bearbeitung_abgeschlossen = value; }
        }

        /// <summary>
        /// Attribut <b>iMandantnr</b>
        /// </summary>
        /// <definition>
        /// Column Description: Verweist auf den Benutzer-Mandanten
        /// </definition>
        public SqlInt32 iMandantnr
        {
            get { return m_iMandantnr; }
            set { m_iMandantnr = value; }
        }

        /// <summary>
        /// Attribut <b>bAktiv</b>
        /// </summary>
        /// <definition>
        /// Column Description: Aktiv setzen, dass der Datensatz aktiv ist.
        /// </definition>
        public SqlBoolean bAktiv
        {
            get { return m_bAktiv; }
            set { m_bAktiv = value; }
        }

        /// <summary>
        /// Attribut <b>daErstellt_am</b>
        /// </summary>
        /// <definition>
        /// Column Description: Erstelldatum
        /// </definition>
        public SqlDateTime daErstellt_am
        {
            get { return m_daErstellt_am; }
            set { m_daErstellt_am = value; }
        }

        /// <summary>
        /// Attribut <b>daMutiert_am</b>
        /// </summary>
        /// <definition>
        /// Column Description: Erfassungsdatum
        /// </definition>
        public SqlDateTime daMutiert_am
        {
            get { return m_daMutiert_am; }
            set { m_daMutiert_am = value; }
        }

        /// <summary>
        /// Attribut <b>iMutierer</b>
        /// </summary>
        /// <definition>
        /// Column Description: Erfasser
        /// </definition>
        public SqlInt32 iMutierer
        {
            get { return m_iMutierer; }
            set { m_iMutierer = value; }
        }

        /// <summary>
        /// Attribut <b>iStatustyp</b>
        /// </summary>
        public SqlInt32 iStatustyp
        {
            get { return m_iStatustyp; }
            set { m_iStatustyp = value; }
        }


        #endregion
    }
}
