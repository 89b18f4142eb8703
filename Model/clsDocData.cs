/*
 * Plain data holders with public properties and no logic: clsDocData carries a set of string
 * settings plus a list of clsDocValue field entries, and clsdok bundles three strings given at
 * construction.
 */
using System.Collections.Generic;

namespace Model
{
    public class PlaceholderModel
    {
    }

    /// <summary>
    /// Every property here is a string, so no parsing, range check or validation happens in this
    /// class.
    /// </summary>
    public class clsDocData
    {
        public string DokumenttypNr { get; set; }
        public string VorlageNr { get; set; }
        public string DokumentDatum { get; set; }
        public string PartnerNr { get; set; }
        public string Ersteller { get; set; }
        public string Verantwortllich { get; set; }
        public string Unterschrift_Links { get; set; }
        public string Unterschrift_Rechts { get; set; }
        public string As_Faksimile { get; set; }
        public string Lock { get; set; }
        public string Direct_to_Archive { get; set; }
        public string Result_as_PDF { get; set; }
        public string UseEDOKA_Values { get; set; }

        /// <summary>
        /// Not initialized here, so it stays null until a caller assigns a list.
        /// </summary>
        public List<clsDocValue> DocValues { get; set; }
    }

    /// <summary>
    /// Each entry pairs a FieldName with its Value, plus TMBeginn and TMEnd strings, all unchecked.
    /// </summary>
    public class clsDocValue
    {
        public string TMBeginn { get; set; }
        public string TMEnd { get; set; }
        public string FieldName { get; set; }
        public string Value { get; set; }
    }

    public class clsdok
    {
        /// <summary>
        /// The arguments are copied as given into the same-named properties, with null allowed, and
        /// the public setters let them change later.
        /// </summary>
        public clsdok(string dokument, string doktype, string extension)
        {
            this.dokument = dokument;
            this.doktype = doktype;
            this.extension = extension;
        }

        public string dokument { get; set; }
        public string doktype { get; set; }
        public string extension { get; set; }
    }
}
