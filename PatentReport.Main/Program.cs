using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace PatentReport.Main
{
    static class Program
    {
        /// <summary>
        /// 当前登录用户名
        /// </summary>
        public static string UserName;
        /// <summary>
        /// 系统导出文件的临时目录
        /// </summary>
        public static string EXPORT_TEMP_PATH = Application.StartupPath + "\\Temp\\Export\\";
        /// <summary>
        /// 系统导入文件的临时目录
        /// </summary>
        public static string IMPORT_TEMP_PATH = Application.StartupPath + "\\Temp\\Import\\";
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Schema changes run before the login form opens, so every later query sees the new
            // columns.
            checkupdate();
            // Both settings must be made before the first window is created, so they come before
            // Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmLogin());
        }

        private static void checkupdate()
        {
            // The update marker is looked up in the current working directory, which may differ
            // from the startup path.
            if (System.IO.File.Exists(System.IO.Directory.GetCurrentDirectory() + "\\update"))
            {
                try
                {
                    BLLFactory bllFactory = new BLLFactory();
                    // Order matters: oldSummary must be added before it is widened to LongText,
                    // and the old Department rows are deleted before the row with ID 12 is
                    // inserted.
                    // Operate returns -1 when it could not commit and rolled the changes back.
                    if (bllFactory.PatentsBll.Operate(new List<string> {
                        "alter table Reports add column a_2_xx_1 SmallInt",
                        "alter table Reports add column a_2_xx_2 SmallInt",
                        "alter table Reports add column a_2_wg_1 SmallInt",
                        "alter table Reports add column a_2_wg_2 SmallInt",
                        "alter table Reports add column b_2_xx_1 SmallInt",
                        "alter table Reports add column b_2_xx_2 SmallInt",
                        "alter table Reports add column b_2_wg_1 SmallInt",
                        "alter table Reports add column b_2_wg_2 SmallInt",
                        "alter table Reports add column c_2_xx_1 SmallInt",
                        "alter table Reports add column c_2_xx_2 SmallInt",
                        "alter table Reports add column c_2_wg_1 SmallInt",
                        "alter table Reports add column c_2_wg_2 SmallInt",
                        "alter table Reports add column f_3_1 SmallInt",
                        "alter table Reports add column f_3_2 SmallInt",
                        "alter table Patents add column oldSummary Text",
                        "alter table Patents alter column oldSummary LongText",
                        "delete * from Department where DName in ('中国船舶工业集团有限公司','中国船舶重工集团有限公司')",
                        "insert into Department(ID,DName,DCode,PCode) values(12,'中国船舶集团有限公司',214,2)"}) == -1)
                    {
                        throw new Exception("更改未能提交");
                    }
                    // The marker is removed only after Operate has committed, so the changes run
                    // once. If Operate throws or rolls back, the user is told, the marker stays and
                    // the whole list is tried again on the next start.
                    System.IO.File.Delete(System.IO.Directory.GetCurrentDirectory() + "\\update");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("数据库更新失败," + ex.Message);
                }
            }
        }
    }
}
