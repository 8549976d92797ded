/*
 * Holds static state shared by the forms: unit data, the current unit and user, two OS-version
 * flags and the auto-level switch. Also provides helpers that load code tables into ComboBoxes or
 * lookup dictionaries, and folder copy, move and child-folder routines. Every lookup helper makes
 * a new BLLFactory and queries the database on each call, so GetDictNamebyId reloads the whole
 * Dictionary table for each id. Moving a folder is a recursive copy followed by a recursive
 * delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using PatentReport.Utility;

namespace PatentReport.Main
{
    /// <summary>
    /// 公共状态与公共方法
    /// </summary>
    public class pub
    {
        /// <summary>
        /// 单位树数据集，为null表示尚未登记单位
        /// </summary>
        public static DataSet organData;
        /// <summary>
        /// 当前单位（PLEGALCODE='-1'）
        /// </summary>
        public static PatentReport.Model.Organizationals CurrentOrganizationals;
        /// <summary>
        /// 当前登录用户
        /// </summary>
        public static PatentReport.Model.Users CurrentUser;
        /// <summary>
        /// Computed once, when the class is first used, from the NT platform version 5.1. The next
        /// flag tests 5.2.
        /// </summary>
        public static bool IsWindowsXP = Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 1;
        public static bool IsWindows2003 = Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 2;
        /// <summary>
        /// 审核时是否自动设置密级
        /// </summary>
        public static bool AutoLevel = false;

        #region 字典

        /// <summary>
        /// 按字典类型绑定下拉框，值为字典编号
        /// </summary>
        public static void InitializeStateName(Enums.DicType type, ComboBox cbo)
        {
            // Unbinding first lets DisplayMember and ValueMember be set before the new table is
            // bound.
            cbo.DataSource = null;
            cbo.DisplayMember = "DICTNAME";
            cbo.ValueMember = "DICTNO";
            DataTable dt = GetDictionary(type);
            // 无效（10080003）只由导入与审核写入，不供选择
            foreach (DataRow dr in dt.Select("DICTNO='10080003'"))
            {
                // dt.Select returns a separate array of matching rows, so removing them from dt
                // inside this loop does not break the enumeration.
                dt.Rows.Remove(dr);
            }
            cbo.DataSource = dt;
            // Leaves no item chosen after binding.
            cbo.SelectedIndex = -1;
        }

        /// <summary>
        /// 某字典类型的编号与名称，按编号排序
        /// </summary>
        public static DataTable GetDictionary(Enums.DicType type)
        {
            BLLFactory bll = new BLLFactory();
            // Only the first table of the result is used; its rows are ordered by DICTNO.
            return bll.DictionaryBll.SelectInDataSet("select DICTNO,DICTNAME from Dictionary where DICTTYPE='" + (int)type + "' order by DICTNO").Tables[0];
        }

        /// <summary>
        /// 绑定法律状态下拉框
        /// </summary>
        /// <param name="all">是否在首项加入“全部”</param>
        public static void InitialzeLawstatus(bool all, ComboBox cbo)
        {
            InitializeStateName(Enums.DicType.法律状态, cbo);
            if (all)
            {
                DataTable dt = (DataTable)cbo.DataSource;
                DataRow dr = dt.NewRow();
                dr["DICTNO"] = "";
                dr["DICTNAME"] = "全部";
                // The "全部" row with an empty DICTNO goes into the already bound table at index 0,
                // so it appears first in the list.
                dt.Rows.InsertAt(dr, 0);
                // Reset again so neither "全部" nor any other item starts out chosen.
                cbo.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// 字典编号取名称
        /// </summary>
        public static string GetDictNamebyId(string id)
        {
            string name;
            // An id not present in the table yields "".
            return GETDICTIONARY().TryGetValue(id, out name) ? name : "";
        }

        /// <summary>
        /// 技术分类编号取名称
        /// </summary>
        public static string GetTechnologyNamebyId(string id)
        {
            string name;
            return GETTECHNOLOGY().TryGetValue(id, out name) ? name : "";
        }

        /// <summary>
        /// 技术分类（当前版本）：编号-名称
        /// </summary>
        public static Dictionary<string, string> GETTECHNOLOGY()
        {
            BLLFactory bll = new BLLFactory();
            // Only codes belonging to the classification version with OPENFLAG=1 are included.
            return ToDictionary(bll.ClassifyBll.SelectInDataSet("select CODE,NAME from Classify where VERSIONID=(SELECT ID FROM ClassifyVersion WHERE OPENFLAG=1)"));
        }

        /// <summary>
        /// 字典：编号-名称
        /// </summary>
        public static Dictionary<string, string> GETDICTIONARY()
        {
            BLLFactory bll = new BLLFactory();
            return ToDictionary(bll.DictionaryBll.SelectInDataSet("select DICTNO,DICTNAME from Dictionary"));
        }

        /// <summary>
        /// 国别：编号-名称
        /// </summary>
        public static Dictionary<string, string> GETSTATENAME()
        {
            BLLFactory bll = new BLLFactory();
            return ToDictionary(bll.CountryBll.SelectInDataSet("select code,statename from Country"));
        }

        private static Dictionary<string, string> ToDictionary(DataSet ds)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Column 0 becomes the key and column 1 the value. A duplicate key keeps the last
                // row's value, because the indexer overwrites instead of throwing.
                dict[dr[0].ToString()] = dr[1].ToString();
            }
            return dict;
        }

        #endregion

        #region 文件夹

        /// <summary>
        /// 复制文件夹（含子文件夹）
        /// </summary>
        public static void CopyDir(string from, string to)
        {
            // CreateDirectory also makes missing parents and does nothing if the folder exists.
            // Copying into an existing folder therefore merges, and the true flag overwrites
            // same-named files.
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(from))
            {
                // Recurses under the same folder name, so the whole subtree keeps its shape.
                CopyDir(dir, Path.Combine(to, Path.GetFileName(dir)));
            }
        }

        /// <summary>
        /// 移动文件夹，目标存在时合并覆盖
        /// </summary>
        public static void MoveDir(string from, string to)
        {
            if (!Directory.Exists(from))
            {
                // A missing source is a no-op rather than an error.
                return;
            }
            CopyDir(from, to);
            // The source is deleted only after the whole copy returned. If a copy throws, the
            // source stays and the target may be partial.
            Directory.Delete(from, true);
        }

        /// <summary>
        /// 是否有子文件夹
        /// </summary>
        public bool ChildFolderExit(string path)
        {
            // A missing path gives false instead of throwing.
            return Directory.Exists(path) && Directory.GetDirectories(path).Length > 0;
        }

        /// <summary>
        /// 删除全部子文件夹
        /// </summary>
        /// <param name="recursive">是否连同其中的文件与文件夹</param>
        public void ChildFolderDelete(string path, bool recursive)
        {
            // Only subfolders are removed; files directly in path stay. With recursive false,
            // Directory.Delete throws IOException for any subfolder that is not empty.
            foreach (string dir in Directory.GetDirectories(path))
            {
                Directory.Delete(dir, recursive);
            }
        }

        #endregion
    }
}
