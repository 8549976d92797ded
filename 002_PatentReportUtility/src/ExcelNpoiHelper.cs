using System.Data;

namespace PatentReport.Utility
{
    public static class ExcelNpoiHelper
    {
        public static DataTable ImportExcelAllToDt(string path)
        {
            return new DataTable();
        }

        public static void TableToExcelForXLSX(DataTable dt, string path)
        {
        }

        public static void ExportDTtoExcel(DataTable dt, string title, string path)
        {
        }
    }
}
