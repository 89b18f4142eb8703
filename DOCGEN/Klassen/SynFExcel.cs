using Syncfusion.XlsIO;

namespace DOCGEN.Klassen
{
    class SyndFExcel
    {
        public SyndFExcel()
        {

        }




    }
}
