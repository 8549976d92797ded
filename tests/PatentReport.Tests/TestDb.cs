using System;
using System.IO;
using System.Reflection;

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

        /// <summary>
        /// The program opens AppDomain.BaseDirectory + "Patent.mdb" and the like: a Mono exe's
        /// BaseDirectory ends with a separator, the test domain's does not, so it is given one.
        /// </summary>
        static TestDb()
        {
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
            // Mono's file dialogs fall back to the desktop folder and refuse to save while it is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        }

        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string Updated = Path.Combine(Dir, "Patent.updated.mdb");
        private static bool _updatedMade;

        public static string File
        {
            get { return Path.Combine(Dir, "Patent.mdb"); }
        }

        /// <summary>
        /// Restores Patent.mdb as built (updated false) or as it is after the first start, when
        /// checkupdate has added its columns (the default). No unit is registered in it, so pub
        /// holds none either.
        /// </summary>
        public static void Reset(bool updated = true)
        {
            System.IO.File.Copy(Path.Combine(Dir, "Patent.clean.mdb"), File, true);
            PatentReport.Main.pub.organData = null;
            PatentReport.Main.pub.CurrentOrganizationals = null;
            if (!updated)
                return;
            if (!_updatedMade)
            {
                RunCheckupdate();
                System.IO.File.Copy(File, Updated, true);
                _updatedMade = true;
            }
            System.IO.File.Copy(Updated, File, true);
        }

        /// <summary>The registered units loaded into pub as frmMain.InitializeForm loads them.</summary>
        public static void LoadUnits()
        {
            PatentReport.BLL.Organizationals bll = new PatentReport.BLL.Organizationals();
            PatentReport.Main.pub.organData = bll.SelectInDataSet("select * from Organizationals");
            PatentReport.Main.pub.CurrentOrganizationals = bll.SelectByObject("select * from Organizationals where PLEGALCODE='-1'");
        }

        /// <summary>A start with the update marker in the working folder: Program.checkupdate runs.</summary>
        public static void RunCheckupdate()
        {
            System.IO.File.WriteAllText(Path.Combine(Directory.GetCurrentDirectory(), "update"), "");
            typeof(PatentReport.Main.BLLFactory).Assembly.GetType("PatentReport.Main.Program")
                .GetMethod("checkupdate", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }
    }
}
