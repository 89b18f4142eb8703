/*
 * Registers the Syncfusion license whenever an instance is built. When the supplied document data
 * asks for it, creates a document record through EDOKA_DB and keeps the returned ID in DokumentID.
 */
using edoka_dms;
using Model;
using System;
using Syncfusion.Licensing;
using Syncfusion.XlsIO;


namespace DOCGEN
{
    public class DocGen
    {
        
       
        public void Lic()
        {
            SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");
        }
        public edoka_dms.clsConnectionProvider conn_edoka = new edoka_dms.clsConnectionProvider();
        public string DokumentID = "";
        EDOKA_Database.EDOKA_DB db = new EDOKA_Database.EDOKA_DB();
        public string connectionstring="";
        public Model.clsDocData DocData = new Model.clsDocData();
        /// <summary>
        /// Leaves db.connectionstring at its default, so GenDoc depends on whatever EDOKA_DB uses
        /// when no connection string is given.
        /// </summary>
        public DocGen()
        {
            Lic();
        }

        /// <summary>
        /// Hands the connection string to db before any GenDoc call, so database creation uses it.
        /// </summary>
        public DocGen(string Connectionstring)
        {
            connectionstring = Connectionstring;
            db.connectionstring = connectionstring;
            Lic();
        }

        public void GenDoc(Model.clsDocData docdata)
        {
            DocData = docdata;
            // Case-insensitive check, so "true" or "True" both trigger creation. Any other value
            // leaves DokumentID as it was.
            if (DocData.UseEDOKA_Values.ToUpper() == "TRUE")
            {
                DokumentID=db.Create_EDOKA_Doc(DocData);
                
            }
        }

        
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();
    }
}
