/*
 * Wraps the EDOKA SQL Server database for queries, document templates and creating new documents.
 * Most query methods go through Get_Tabledata, which clears the shared dsdaten DataSet and refills
 * it, so callers read dsdaten.Tables[0] right after their own call and before the next one.
 * Create_EDOKA_Doc builds a document ID with get_dbkey and loads the document type. It inserts the
 * row, then calls the COLD index and status procedures with that ID and writes the resulting
 * status back. The partner and document lists both call one stored procedure and differ only in
 * the flags they pass.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Helper;
using Model;



namespace EDOKA_Database
{
	/// <summary>
	/// Allgemeine Datenbankklassen für EDOKA
	/// </summary>
	public class EDOKA_DB
	{

        /// <summary>
        /// erstelle das Datenset
        /// </summary>
        public DataSet dsdaten = new DataSet();
		/// <summary>
		/// die Verbindung zur SQL- Datenbank 
		/// </summary>
        public string connectionstring;
		/// <summary>
		/// der Datenadapter für den Access der Daten
		/// </summary>
		private SqlDataAdapter dadaten;

		/// <summary>
		/// Anlegen der Klasse, bekommt den Connectionstring mitgegeben
		/// </summary>
		/// <param name="connectionstring"></param>
		public EDOKA_DB(string connectionstring)
		{
            // Every database method reads this string, so an instance built with the parameterless
            // constructor keeps it null until a caller sets the public field.
            this.connectionstring = connectionstring;
        }

		/// <summary>
		/// Default Constructor
		/// </summary>
		public EDOKA_DB() : base()
		{
		}

		/// <summary>
		/// Übergibt den Namen der Tabelle um aus dieser die Daten zu erhalten
		/// </summary>
		/// <param name="Tablename"></param>
		/// <returns></returns>
		public DataTable Get_Tabledata(string Tablename, bool StoredProc = false,
                bool is_SQL_String = false, DataTable sp_params = null)
		{

            // Runs a SELECT * on a table, a stored procedure or a raw SQL string and returns the
            // first table of dsdaten. Any failure is logged and turned into null instead of being
            // thrown.
            try
			{
                using SqlConnection objConnection = new SqlConnection();
                // Each call empties the shared DataSet, so a table returned by an earlier call is
                // no longer in dsdaten.
                dsdaten.Tables.Clear();

                objConnection.ConnectionString = connectionstring;
                // The adapter starts with empty command text; its SelectCommand is replaced by
                // objSql below.
                SqlDataAdapter objMyCommand = new SqlDataAdapter("", objConnection);
                SqlCommand objSql = new SqlCommand();
                objSql.Connection = objConnection;
                if (StoredProc)
                {
                    objSql.CommandType = CommandType.StoredProcedure;
                    // The marker is removed only when IndexOf finds it past the first character; a
                    // name that starts with it keeps it.
                    if (Tablename.IndexOf("@@Mandantnr@@") > 0) Tablename = Tablename.Replace("@@Mandantnr@@", "");
                    objSql.CommandText = Tablename;
                    // sp_params rows supply the procedure arguments through their Paramname and
                    // Paramvalue columns, one parameter per row.
                    foreach (DataRow dr in sp_params.Rows)
                    {
                        // Every argument is sent as VarChar with its value turned into a string,
                        // whatever type the procedure declares.
                        objSql.Parameters.Add(dr["Paramname"].ToString(), System.Data.SqlDbType.VarChar);
                        objSql.Parameters[objSql.Parameters.Count - 1].Value = dr["Paramvalue"].ToString();
                    }
                }
                else
                {
                    objSql.CommandType = CommandType.Text;
                    // In this branch Tablename must be a plain table name, because it is appended
                    // straight after "Select * from ".
                    objSql.CommandText = "Select * from " + Tablename;
                }
                // With is_SQL_String the whole Tablename becomes the command text and replaces
                // what either branch above set. The command type is left as that branch chose it.
                if (is_SQL_String) objSql.CommandText = Tablename;
                objMyCommand.SelectCommand = objSql;
                objConnection.Open();
                // The result always lands in a table named "Daten1"; because the DataSet was
                // cleared first, it is also Tables[0].
                objMyCommand.Fill(dsdaten, "Daten1");
                objConnection.Close();
                EDOKA_Logging.Logging.Debug("", "EDOKA_DB:Get_Tabledata:" + Tablename, "");
                return dsdaten.Tables[0];
			}
			catch (System.Exception ex1)
			{
                // The exception text is logged with the table name or SQL, and the caller sees
                // only null.
                EDOKA_Logging.Logging.Error(ex1.Message, "EDOKA_DB:Get_Tabledata:" + Tablename, "");
                return null;
			}
		}

		/// <summary>
		/// Führt ein SQL- Statement aus, ohne irgendwelche Rückgabewerte
		/// </summary>
		/// <param name="sql"></param>
        public void Exec_SQL(string sql)
        {
            using SqlConnection objConnection = new SqlConnection();
            // Runs a non-query statement. Unlike Get_Tabledata, there is no catch here, so
            // connection and SQL errors reach the caller; the using declaration still disposes the
            // connection.
            SqlCommand objSql = new SqlCommand();
            objSql.Connection = objConnection;

            objConnection.ConnectionString = connectionstring;

            objSql.CommandType = CommandType.Text;
            objSql.CommandText = sql;
            objSql.Connection.Open();
            objSql.ExecuteNonQuery();
            objSql.Connection.Close();
        }
		/// <summary>
		/// Holt den Key für die Tabelle aus der MyKey- Tabelle
		/// </summary>
		/// <param name="Tablename"></param>
		public string get_dbkey(string Tablename)
		{
            // The running number comes from clsMyKey_Tabelle for the given table, using this
            // instance's connection string.
            edoka_dms.clsMyKey_Tabelle objKeys = new edoka_dms.clsMyKey_Tabelle();

            objKeys.connectionstring = connectionstring;
            string Nummer = objKeys.get_dbkey(Tablename).ToString();

            string Strkey = "OFFEDK000";
            string strjahr = "";
            string strmodulo = "";

            // The current four-digit year goes after the fixed prefix and also into the
            // check-digit input.
            strjahr = System.DateTime.Now.Year.ToString().Trim();
            Strkey = Strkey + strjahr;

            // Numbers shorter than eight digits are left-padded with zeros, for example 123
            // becomes 00000123. Longer numbers are kept as they are.
            while (Nummer.Length < 8)
            {
                Nummer = "0" + Nummer;
            }
            Strkey = Strkey + Nummer;
            // The check digit is computed over year plus padded number, not over the prefix.
            strmodulo = DivFnkt.modulo10(strjahr + Nummer).ToString();
            Strkey = Strkey + strmodulo;
            // Example: for number 123 in year yyyy the key is OFFEDK000 + yyyy + 00000123 + check
            // digit. With a one-digit check value that is 22 characters, the size the @dokumentid
            // parameters below declare.
            return Strkey;
        }

		/// <summary>
		/// Sucht die Mitarbeiternr zu der TG- Nummer
		/// </summary>
		/// <param name="mitarbeiter">die TG- Nummer</param>
		/// <returns></returns>
		public int Get_Mitarbeiternr(string mitarbeiter)
		{
			try
			{
				// An empty string maps to 0. This is the same value returned when no employee is
				// found or any error occurs.
				if (mitarbeiter == "")
				{
					return 0; 
				}

				// A numeric input is taken as the employee number itself without a database
				// lookup, for example "1234" gives 1234.
				if (DivFnkt.IsNumeric(mitarbeiter))
				{
					return Convert.ToInt32(mitarbeiter); 
				}


				// Otherwise the value is looked up as a tgnummer. Single quotes are doubled so a
				// value like ab'c is sent as 'ab''c'.
				this.Get_Tabledata("Select * from mitarbeiter where tgnummer='" + (mitarbeiter ?? "").Replace("'", "''") + "'", false, true, null);

				// The lookup result is read from the shared dsdaten filled by the call above.
				if (dsdaten.Tables[0].Rows.Count < 1)
				{
					return 0;
				}

				// Only the first matching row is used if several employees share the tgnummer.
				return Convert.ToInt32(dsdaten.Tables[0].Rows[0]["mitarbeiternr"].ToString());
			}
			catch
			{
				// Any failure, including a null table after a failed query, yields 0 rather than
				// an exception.
				return 0;
			}
		}

		/// <summary>
		/// Holt die Vorlage zur DokumentID
		/// </summary>
		/// <param name="dokumentid"></param>
		/// <returns></returns>
		public DataTable Get_Vorlage_By_DokumentID(string dokumentid)
		{
			string strsql = "";

			// The joins lead from dokument through dokumenttyp and office_vorlage to the file row,
			// so the template returned is the one assigned to the document's type.
			strsql = "Select dbo.BinaryToBase64(vorlage) as Data, dbo.office_vorlage_datei.office_vorlagenr as nr from dbo.Office_Vorlage_Datei INNER JOIN ";
			strsql = strsql + " dbo.office_vorlage ON dbo.Office_Vorlage_Datei.office_vorlagenr = dbo.office_vorlage.office_vorlagenr INNER JOIN ";
			strsql = strsql + "dbo.dokumenttyp INNER JOIN ";
			strsql = strsql + "dbo.dokument ON dbo.dokumenttyp.dokumenttypnr = dbo.dokument.dokumenttypnr ON dbo.office_vorlage.office_vorlagenr = dbo.dokumenttyp.office_vorlagenr ";
			// Quotes in the ID are doubled before it is embedded in the SQL text.
			strsql = strsql + "WHERE        dbo.dokument.dokumentid = '" + (dokumentid ?? "").Replace("'", "''") + "' ";

			this.Get_Tabledata(strsql, false, true, null);

			// The returned table is the shared dsdaten.Tables[0], so a later call through
			// Get_Tabledata removes it from the DataSet.
			return dsdaten.Tables[0];
		}

		/// <summary>
		/// Holt ein Dokument der Office- Vorlage zu einer ID
		/// </summary>
		/// <param name="nr">die gewünschte VorlagenID in der vorlagenvorlage Tabelle</param>
		/// <param name="tempdir">das Temp- Directory, in dieses soll die Datei erstellt werden</param>
		/// <param name="dokumentid">der Dateiname</param>
		/// <returns></returns>
		public string get_vorlage_to_file(string nr, string tempdir, string dokumentid)
		{
			using SqlConnection objConnection = new SqlConnection(connectionstring);
			// Unlike the string-built queries in this class, the template number is passed as an
			// SQL parameter; a null nr becomes DBNull.
			SqlCommand objSql = new SqlCommand("Select vorlage from office_vorlage_datei where dbo.office_vorlage_datei.office_vorlagenr=@nr", objConnection);
			objSql.Parameters.AddWithValue("@nr", (object)nr ?? DBNull.Value);

			
			objConnection.Open();
            using SqlDataReader reader =objSql.ExecuteReader();

			// Zero rows writes no file; several rows each overwrite the same file, so the last one
			// wins.
			while (reader.Read())
			{
				// The file name is the document ID placed directly under tempdir with a backslash
				// separator.
				string strFile = tempdir + "\\" + dokumentid;
				// The first column is cast to a byte array, so the vorlage column must hold binary
				// data.
				byte[] byteBLOBData = (byte[])(reader.GetValue(0));
				using FileStream objFS = new FileStream(strFile, FileMode.Create);
				objFS.Write(byteBLOBData, 0, byteBLOBData.Length);
				objFS.Close();

			}
			objConnection.Close();

			// The return value is always an empty string; the result is the file on disk.
			return "";
		}
		/// <summary>
		/// Holt den Applicationtype aus der Anwendungstabelle zur VorlagenNr
		/// </summary>
		/// <param name="vorlagenr"></param>
		/// <returns></returns>
		public string Get_ApplicationType_from_Vorlage(int vorlagenr)
		{
			string strsql = "";

			// RIGHT with CHARINDEX over the reversed text returns the last space-separated word of
			// the application name, for example "abc def" gives "def".
			strsql = "Select RIGHT(dbo.anwendung.bezeichnung, CHARINDEX(' ', REVERSE(dbo.anwendung.bezeichnung)) - 1) AS Expr1 FROM " +
					 " dbo.office_vorlage INNER JOIN dbo.anwendung ON dbo.office_vorlage.anwendungnr = dbo.anwendung.anwendungnr where dbo.office_vorlage.office_vorlagenr=" + vorlagenr.ToString();
			this.Get_Tabledata(strsql, false, true, null);

			// Only the first row's first column is returned, so the template number has to match
			// an existing row.
			return dsdaten.Tables[0].Rows[0][0].ToString();
		}

		/// <summary>
		/// Anlegen eines neuen Dokumentes in der Dokumenttabelle
		/// </summary>
		/// <param name="DocData"></param>
		/// <returns></returns>
		public string Create_EDOKA_Doc(clsDocData DocData)
		{
            // A separate EDOKA_DB instance does the key and employee lookups, so its Get_Tabledata
            // calls clear its own DataSet rather than this one's.
            EDOKA_DB DB = new EDOKA_DB(connectionstring);
            string DocID = DB.get_dbkey("Dokument");


            edoka_dms.clsDokument obj = new edoka_dms.clsDokument();
            edoka_dms.clsDokumenttyp objDokumenttyp = new edoka_dms.clsDokumenttyp();

            edoka_dms.clsConnectionProvider objMainConnectionProvider = new edoka_dms.clsConnectionProvider();
            objMainConnectionProvider.sConnectionString = this.connectionstring;
            objDokumenttyp.cpMainConnectionProvider = objMainConnectionProvider;
            // DokumenttypNr must be numeric; Convert.ToInt32 throws on other text and stops
            // creation before anything is written.
            objDokumenttyp.iDokumenttypnr = Convert.ToInt32(DocData.DokumenttypNr);
            // SelectOne loads the type's settings, which are copied into the document below.
            objDokumenttyp.SelectOne();


            obj.cpMainConnectionProvider = objMainConnectionProvider;
            obj.sDokumentid = DocID;
            obj.bAktiv = true;
            obj.bAmsdokument = false;
            obj.bAuserstuebernahme = false;
            obj.bAusgangsarchiviert = false;
            obj.daTermin = Convert.ToDateTime("1900.01.01");
            obj.bBereit_zur_archivierung = false;
            obj.bEingangsarchiviert = false;
            obj.bGesperrt = false;
            obj.bUnvollstaendig = false;
            obj.iBck = 0;
            obj.iColdstatus = 0;
            obj.iUnterschriftlinks = DB.Get_Mitarbeiternr(DocData.Unterschrift_Links);
            obj.iUnterschriftrechts = DB.Get_Mitarbeiternr(DocData.Unterschrift_Rechts);
            obj.iErsteller = DB.Get_Mitarbeiternr(DocData.Ersteller);
            obj.iVerantwortlich = DB.Get_Mitarbeiternr(DocData.Verantwortllich);
            obj.bVertraulich = false;
            obj.sZustelladresse = "";
            obj.sAnredezustelladresse = "";
            obj.iZustaendiger = 341;
            obj.iPostzustellung = 0;
            obj.bZustaendig_kube = false;
            obj.iMa_ausgangsarchivierung = 0;
            obj.iMa_eingangsarchivierung = 0;
            obj.sBemerkung = "Generiert mit Syncfusion";
            obj.sColddokumentid = "";
            obj.iDokdurchkubeweitergegeben = 0;

            //Hier Werte aus dem Dokumenttyp übergeben
            obj.sBedRDokumentid = "";
            // These fields copy retention, return, processing and reminder settings from the
            // loaded document type.
            obj.iDokumenttypnr = objDokumenttyp.iDokumenttypnr;
            obj.bZu_retournieren = objDokumenttyp.bZu_retournieren;
            obj.iAufbewahrung_elektronisch = objDokumenttyp.iAufbewahrungsfrist_elektronisch;
            obj.iAufbewahrung_phaysisch = objDokumenttyp.iAufbewahrungsfrist_physisch;
            obj.iBearbeitung_nach_abschluss = objDokumenttyp.iTage_mutation;
            obj.iBearbeitungszeit_in_minuten = objDokumenttyp.iDbearbeitungszeit;
            obj.iMonierung_in_tagen = objDokumenttyp.iAnzahl_tage;
            obj.sBezeichnung = objDokumenttyp.sBezeichnung;
            //Hier die Partnernr
            obj.iNrpar00 = Convert.ToInt32(DocData.PartnerNr);

            //Hier wird der Ersteller fix gesetzt
            obj.iErsteller = 1;
            //alles auf 1
            obj.iMutierer = obj.iErsteller;
            // Creator is set to 1 just above, overriding the value looked up from
            // DocData.Ersteller earlier, and mutator and employee number copy that 1.
            obj.iMitarbeiternr = obj.iErsteller;

            obj.daMutiertam = DateTime.Now;
            obj.daErstelltam = DateTime.Now;
            obj.iMutiererteam = 0;
            obj.iMutierertieam = 0;
            obj.iErstellerteam = 0;

            // DokumentDatum must be convertible to a date; otherwise Convert.ToDateTime throws
            // after the key has already been drawn.
            obj.daErstellungsdatum = Convert.ToDateTime(DocData.DokumentDatum);
            obj.sDokumentname = DocID;

            obj.cpMainConnectionProvider = objMainConnectionProvider;

            // The connection is opened only around Insert and closed in finally even when Insert
            // throws.
            objMainConnectionProvider.OpenConnection();
            try
            {
                obj.Insert();
            }
            finally
            {
                objMainConnectionProvider.CloseConnection(true);
            }


            // The document row is inserted before the index and status procedures are called with
            // its ID. Type 1 is the normal index, and type 2, the duplicate index, is added only
            // for documents to be returned.
            COLD_Index_Sichern(1, DocID);
            if (obj.bZu_retournieren == true)
            {
                COLD_Index_Sichern(2, DocID);
            }
            // Status creation runs before get_current_Status, which reads the "In Bearbeitung"
            // status for this document.
            Status_Erstellen(DocID, false);
            // The status number is not known at insert time, so it is written afterwards through a
            // second Update.
            obj.iStatusnr = Convert.ToInt32(get_current_Status(DocID).ToString());
            objMainConnectionProvider.OpenConnection();
            try
            {
                obj.Update();
            }
            finally
            {
                objMainConnectionProvider.CloseConnection(true);
            }

            // Returns the generated key, which is also used as the document name.
            return DocID;
        }

        /// <summary>
        /// Setzt den Mapping- Content auf das Dokument
        /// </summary>
        /// <param name="indextyp">
        /// <p>1 Normal INDEX</p>
        /// <p>2 Dublette INDEX</p>
        /// <p>3 Dublette SUCHINDEX (separates Feld für Dubletten, z.B. Kluajftr)</p>
        /// <p>4 KUBE SUCHINDEX (separates Feld für Suchen, z.B. Cluajftr)</p>
        /// </param>
        /// <param name="dokumentid">ID des Dokumentes</param>
        /// <returns></returns>
        public DataTable COLD_Index_Sichern(int indextyp, string dokumentid)
        {	
			// Calls the COLD index procedure for one document and index type and returns whatever
			// rows it produces.
			SqlCommand objSql = new SqlCommand();
			objSql.CommandText = "dbo.SP_Dokument_Cold_Index";
			objSql.CommandType = System.Data.CommandType.StoredProcedure;
			DataTable result = new DataTable();	
			// SqlDataAdapter.Fill opens and closes the connection itself when it is closed, so no
			// explicit Open is needed here.
			SqlDataAdapter objMyCommand = new SqlDataAdapter(objSql);
			SqlConnection objConnection = new SqlConnection(this.connectionstring);
			objSql.Connection = objConnection;
			try
			{
				// The ID is sent as VarChar of length 22, matching the length of keys built by
				// get_dbkey.
				objSql.Parameters.Add(new SqlParameter("@dokumentid", SqlDbType.VarChar, 22,ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, dokumentid)); 
				objSql.Parameters.Add(new SqlParameter("@indextyp", SqlDbType.Int, 4,ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, indextyp));
				objMyCommand.Fill(result);
				return result;
			}
			catch (Exception ex)
			{
				// Any failure is rethrown with the procedure name in the message and the original
				// exception kept as inner exception.
				throw new Exception("Dokumenterstellung::Generic_Select::" + objSql.CommandText + "::Error occured." + ex.Message, ex);
			}
			finally 
			{
				objSql.Dispose();
				objMyCommand.Dispose();
			}
		}
		
		

		/// <summary>
		/// Setzt den Status für Dokumente in den Workflow
		/// </summary>
		/// <param name="dokumentid"></param>
		/// <param name="blsequenz"></param>
		/// <returns></returns>
		public object Status_Erstellen(string dokumentid, bool blsequenz)
		{
			// Creates the workflow status entry for a document and returns the procedure's result
			// table as an object.
			SqlCommand objSql=new SqlCommand();
			DataTable result=new DataTable();	
			SqlDataAdapter objMyCommand=new SqlDataAdapter(objSql);
			objSql.CommandText="dbo.sp_dokumentberabeigung_status_erstellen";
			objSql.CommandType = System.Data.CommandType.StoredProcedure;
			SqlConnection objConnection=new SqlConnection(this.connectionstring);
			objSql.Connection = objConnection;
			try
			{
				objSql.Parameters.Add(new SqlParameter("@dokumentid", SqlDbType.VarChar, 
					22,ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, dokumentid)); 
				// @bck is always sent as 0.
				objSql.Parameters.Add(new SqlParameter("@bck", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 0));
				// The boolean is passed to the Int parameter as 1 or 0.
				objSql.Parameters.Add(new SqlParameter("@blsequenz", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, blsequenz ? 1 : 0));
								objMyCommand.Fill(result);
				return result;
			}
			catch (Exception ex)
			{
				// The error prefix differs from the other methods; the original exception is kept
				// as inner exception.
				throw new Exception("Dokument_Information_Wert::"+objSql.CommandText+"::Error occured."+ex.Message,ex);
			}
			finally 
			{
				objSql.Dispose();
				objMyCommand.Dispose();
			}
		}

		/// <summary>
		/// Holt den ersten Dokumentstatus
		/// </summary>
		/// <param name="dokumentid"></param>
		/// <returns></returns>
		private long get_current_Status(string dokumentid)
		{
			// Reads the status number for the fixed status text "In Bearbeitung" through an output
			// parameter.
			long Status=0;
			SqlCommand objSql=new SqlCommand();
			objSql.CommandText="dbo.SP_Dokumentbearbeitung_current_status";
			objSql.CommandType = System.Data.CommandType.StoredProcedure;
			DataTable result=new DataTable();	
			SqlDataAdapter objMyCommand=new SqlDataAdapter(objSql);
			SqlConnection objConnection=new SqlConnection(this.connectionstring);
			objSql.Connection = objConnection;
			try
			{
				objSql.Parameters.Add(new SqlParameter("@statustext", SqlDbType.VarChar, 
					255,ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, "In Bearbeitung")); 
				objSql.Parameters.Add(new SqlParameter("@dokumentid", SqlDbType.VarChar, 
					22,ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, dokumentid)); 
				// @currentstatus is the third parameter added, which is why it is read back as
				// Parameters[2] below.
				objSql.Parameters.Add(new SqlParameter("@currentstatus", SqlDbType.Int, 4,
					ParameterDirection.Output, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 0));
				
				// Fill runs the procedure; output parameter values are available on the command
				// once it returns.
				objMyCommand.Fill(result);
				// A DBNull output would make Convert.ToInt64 throw, and that error is then wrapped
				// by the catch below.
				Status=Convert.ToInt64(objSql.Parameters[2].Value);
				return Status;
			}
			catch (Exception ex)
			{
				throw new Exception("Dokumenterstellung::Generic_Select::"+objSql.CommandText+"::Error occured."+ex.Message,ex);
			}
			finally 
			{
				objSql.Dispose();
				objMyCommand.Dispose();
			}
		}

		/// <summary>
		/// Holt den Objektbaum des angegebenen Kunden
		/// </summary>
		/// <param name="partnernr"></param>
		/// <param name="partnerlist"></param>
		/// <param name="mitarbeiternr"></param>
		/// <param name="profilnr"></param>
		/// <returns></returns>
		public DataTable Get_Partnerstruktur(int partnernr, bool partnerlist, int mitarbeiternr, int profilnr)
		{
			SqlConnection connection = new SqlConnection(this.connectionstring);
			SqlCommand objSql = new SqlCommand();
			objSql.Connection = connection;	

			objSql.CommandText="dbo.[sp_trefferliste_getdata_new_relaunch]";
			objSql.CommandType = System.Data.CommandType.StoredProcedure;
			DataTable result=new DataTable();	
			SqlDataAdapter objMyCommand=new SqlDataAdapter(objSql);
			objSql.Connection.ConnectionString=this.connectionstring;
			
			try
			{	
				// A partner number of -1 is treated the same as 0.
				if (partnernr==-1)
				{
					partnernr=0;
				}
				
				// Language and client are fixed to 1; doklist 0 with partnerlist 1 asks the
				// procedure for the partner structure rather than the document list.
				objSql.Parameters.Add(new SqlParameter("@profilnr", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, profilnr));
			
				objSql.Parameters.Add(new SqlParameter("@inrpar00", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, partnernr));
			
				objSql.Parameters.Add(new SqlParameter("@isprache", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 1));
				
				objSql.Parameters.Add(new SqlParameter("@imandant", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 1));
			
				objSql.Parameters.Add(new SqlParameter("@doklist", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 0));
				
				objSql.Parameters.Add(new SqlParameter("@partnerlist", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 1));
				
				objSql.Parameters.Add(new SqlParameter("@doklistdokumentartnr", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed , 0));
				
				objSql.Parameters.Add(new SqlParameter("@doklistpartnernr", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 0));
				
				// @vollstaendig is 1 only when a partner number other than 0 (or -1) was given.
				if (partnernr==0)
				{
					objSql.Parameters.Add(new SqlParameter("@vollstaendig", SqlDbType.Int, 4,
						ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 0));
				}
				else
				{
					objSql.Parameters.Add(new SqlParameter("@vollstaendig", SqlDbType.Int, 4,
						ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 1));
				}
                // @partnereingegeben is 1 only when the partner list is requested and a real
                // partner number was given.
                if (partnerlist && partnernr != 0)
                {
                    objSql.Parameters.Add(new SqlParameter("@partnereingegeben", SqlDbType.Int, 4,
                        ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 1));
                }
                else
                {
                    objSql.Parameters.Add(new SqlParameter("@partnereingegeben", SqlDbType.Int, 4,
                        ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 0));
                }
				
				objSql.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4,
					ParameterDirection.Output, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 0));
				
				objSql.Parameters.Add(new SqlParameter("@ihasmessage", SqlDbType.Int, 4,
					ParameterDirection.Output, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 0));
				
				objSql.Parameters.Add(new SqlParameter("@firstentry", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 0));
				
				// The entry range 0 to 1000000 asks for the whole result in one page.
				objSql.Parameters.Add(new SqlParameter("@lastentry", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 1000000));
				
				objSql.Parameters.Add(new SqlParameter("@pagedirection", SqlDbType.Int, 4,
					ParameterDirection.InputOutput, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 0));
				
				objSql.Parameters.Add(new SqlParameter("@searchstring", SqlDbType.VarChar, 25,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, ""));
				objSql.Parameters.Add(new SqlParameter("@fanummer3", SqlDbType.VarChar, 
					128,ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, "")); 

				// The connection is opened explicitly here and closed in the finally block,
				// whether or not Fill succeeds.
				connection.Open();								
				objMyCommand.Fill(result);
				return result;
			}
			catch (Exception ex)
			{
				throw new Exception("Partnerstruktur lesen::"+objSql.CommandText+"::Error occured."+ex.Message,ex);
			}
			finally 
			{
				connection.Close();	
				objSql.Dispose();
				objMyCommand.Dispose();
			}

        }


		/// <summary>
		/// Holt die Dokumente eines Partners
		/// </summary>
		/// <param name="partnernr"></param>
		/// <param name="dokumentartnr"></param>
		/// <param name="profilnr"></param>
		/// <returns></returns>
		public DataTable Get_Dokumente(int partnernr, int dokumentartnr, int profilnr, bool alleDokumente = false)
		{
			// Uses the same procedure as Get_Partnerstruktur, but with the flags set for a
			// document list.
			SqlConnection connection = new SqlConnection(this.connectionstring);
			SqlCommand objSql = new SqlCommand();
			objSql.Connection = connection;	
			
			objSql.CommandText="dbo.SP_Trefferliste_getdata_new_relaunch";
			objSql.CommandType = System.Data.CommandType.StoredProcedure;
			DataTable result=new DataTable();	
			SqlDataAdapter objMyCommand=new SqlDataAdapter(objSql);
			objSql.Connection.ConnectionString=this.connectionstring;
			try
			{
				objSql.Parameters.Add(new SqlParameter("@profilnr", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, profilnr));
				
				objSql.Parameters.Add(new SqlParameter("@inrpar00", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, partnernr));
				
				objSql.Parameters.Add(new SqlParameter("@isprache", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 1));
				
				objSql.Parameters.Add(new SqlParameter("@imandant", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 1));
				
				// doklist 1 with partnerlist 0 selects the document list; the partner number is
				// also passed as @doklistpartnernr.
				objSql.Parameters.Add(new SqlParameter("@doklist", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 1));
				
				objSql.Parameters.Add(new SqlParameter("@partnerlist", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 0));
				
				objSql.Parameters.Add(new SqlParameter("@doklistdokumentartnr", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, dokumentartnr));
				
				objSql.Parameters.Add(new SqlParameter("@doklistpartnernr", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, partnernr));
				
				objSql.Parameters.Add(new SqlParameter("@vollstaendig", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 1));
				
				objSql.Parameters.Add(new SqlParameter("@partnereingegeben", SqlDbType.Int, 4,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 0));

				// @alledokumente is sent as 1 or 0 from the optional flag, which defaults to 0.
				if (alleDokumente)
				{
					objSql.Parameters.Add(new SqlParameter("@alledokumente", SqlDbType.Int, 4,
						ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 1));
				}
				else
				{
					objSql.Parameters.Add(new SqlParameter("@alledokumente", SqlDbType.Int, 4,
						ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 0));
				}

				objSql.Parameters.Add(new SqlParameter("@iErrorCode", SqlDbType.Int, 4,
					ParameterDirection.Output, true, 10, 0, "", System.Data.DataRowVersion.Proposed, 0));
				

				objSql.Parameters.Add(new SqlParameter("@searchstring", SqlDbType.VarChar, 25,
					ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, ""));
				
				// @fanummer3 is declared with length 255 here, not 128 as in Get_Partnerstruktur.
				objSql.Parameters.Add(new SqlParameter("@fanummer3", SqlDbType.VarChar, 
					255,ParameterDirection.Input, true, 10, 0, "", System.Data.DataRowVersion.Proposed, ""));
				
				// No explicit Open here; Fill opens and closes the connection on its own.
				objMyCommand.Fill(result);
				return result;
			}
			catch (Exception ex)
			{
				throw new Exception("Dokumente lesen::"+objSql.CommandText+"::Error occured."+ex.Message,ex);
			}
			finally 
			{
				objSql.Dispose();
				objMyCommand.Dispose();
			}
		}


		/// <summary>
		/// holt das Dokument und speichert es als Base64VerschlüsseltenString
		/// </summary>
		/// <param name="dokumentid"></param>
		/// <returns>clsdok</returns>
		public Model.clsdok GetDocumentAsBase64(string dokumentid)
		{
			try
			{
				string strsql = "";
				// Quotes in the ID are doubled before the value is embedded in the query on the
				// view.
				strsql = "Select * from View_Get_Base64Doc where dokumentid='" + (dokumentid ?? "").Replace("'", "''") + "' ";
				this.Get_Tabledata(strsql, false, true, null);

				// No matching row gives a clsdok with three empty strings instead of null.
				if (dsdaten.Tables[0].Rows.Count < 1)
				{
					return new Model.clsdok("","","");
				}

				//Wenn kein Dateityp vorhanden ist, wird der erste Buchstabe aus der dritten Spalte verwendet
				if (dsdaten.Tables[0].Rows[0][1].ToString() == "")
				{
					try
					{
						// Example: an empty second column with third column "abc" becomes "A". If
						// the third column is empty, Substring throws, the exception is ignored
						// and the value stays empty.
						dsdaten.Tables[0].Rows[0][1] = dsdaten.Tables[0].Rows[0][2].ToString().Substring(0, 1).ToUpper();
					}
					catch
					{
					}
				}

				// The columns are read by position 0, 1 and 2, so their order in the view decides
				// what goes into clsdok.
				return new Model.clsdok(dsdaten.Tables[0].Rows[0][0].ToString(), dsdaten.Tables[0].Rows[0][1].ToString(), dsdaten.Tables[0].Rows[0][2].ToString());
			}
			catch
			{
				// Any other error also returns the empty clsdok, so callers cannot tell a failure
				// from a missing document.
				return new Model.clsdok("","","");
			}
			finally
			{
			}
		}

		private static DataTable SP_Parameters = new DataTable();
	}
}
