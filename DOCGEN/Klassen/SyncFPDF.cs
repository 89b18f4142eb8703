/*
 * Holds no state or behavior beyond an empty constructor.
 */
using Syncfusion.Pdf;

namespace DOCGEN.Klassen
{
    public class SyncFPDF
    {
        public SyncFPDF()
        {
        }

        
    }
}
