using System;
using System.IO;

namespace PatentReport.Tests
{
    /// <summary>
    /// The built Patent.mdb in the test folder, put back before each test: BaseDAL reads its
    /// connection string once, so the file is restored rather than switched. Tests that touch it
    /// join the collection named Collection so that none run side by side.
    /// </summary>
    internal static class TestDb
    {
        public const string Collection = "Patent.mdb";

        /// <summary>The statements of Program.checkupdate, which the first start runs.</summary>
        public static readonly string[] CheckUpdate =
        {
            "alter table Reports add column a_2_xx_1 SmallInt", "alter table Reports add column a_2_xx_2 SmallInt",
            "alter table Reports add column a_2_wg_1 SmallInt", "alter table Reports add column a_2_wg_2 SmallInt",
            "alter table Reports add column b_2_xx_1 SmallInt", "alter table Reports add column b_2_xx_2 SmallInt",
            "alter table Reports add column b_2_wg_1 SmallInt", "alter table Reports add column b_2_wg_2 SmallInt",
            "alter table Reports add column c_2_xx_1 SmallInt", "alter table Reports add column c_2_xx_2 SmallInt",
            "alter table Reports add column c_2_wg_1 SmallInt", "alter table Reports add column c_2_wg_2 SmallInt",
            "alter table Reports add column f_3_1 SmallInt", "alter table Reports add column f_3_2 SmallInt",
            "alter table Patents add column oldSummary Text",
            "alter table Patents alter column oldSummary LongText",
            "delete * from Department where DName in ('中国船舶工业集团有限公司','中国船舶重工集团有限公司')",
            "insert into Department(ID,DName,DCode,PCode) values(12,'中国船舶集团有限公司',214,2)"
        };

        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string Updated = Path.Combine(Dir, "Patent.updated.mdb");
        private static bool _updatedMade;

        public static string File
        {
            get { return Path.Combine(Dir, "Patent.mdb"); }
        }

        /// <summary>
        /// Restores Patent.mdb as built (updated false) or as it is after the first start, when
        /// checkupdate has added its columns (the default).
        /// </summary>
        public static void Reset(bool updated = true)
        {
            System.IO.File.Copy(Path.Combine(Dir, "Patent.clean.mdb"), File, true);
            if (!updated)
                return;
            if (!_updatedMade)
            {
                new PatentReport.BLL.Patents().Operate(CheckUpdate);
                System.IO.File.Copy(File, Updated, true);
                _updatedMade = true;
            }
            System.IO.File.Copy(Updated, File, true);
        }
    }
}
