/*
 * Holds no state or behavior beyond an empty constructor.
 */
using Syncfusion.XlsIO;

namespace DOCGEN.Klassen
{
    class SynFExcel
    {
        public SynFExcel()
        {

        }




    }
}
