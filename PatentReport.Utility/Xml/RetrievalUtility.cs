/*
 * Keeps saved search conditions per unit in one XML file. Each call reads the whole list, changes
 * it in memory and writes it all back. Units are matched by Code and conditions by DisplayMember,
 * so those act as keys. Read fills in missing condition lists so that Write and Delete can change
 * them without null checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace PatentReport.Utility.Xml
{
    /// <summary>
    /// 一个单位的检索式：单位名称、单位代码（法人代码）及其下保存的检索条件
    /// </summary>
    public class RetrievalModel
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public List<RetrievalConditionModel> RCList { get; set; }
    }

    /// <summary>
    /// 一条检索条件：DisplayMember 为检索式名称，ValueMember 为检索条件（where 子句）
    /// </summary>
    public class RetrievalConditionModel
    {
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
    }

    /// <summary>
    /// 检索式的保存、读取与删除，存于程序目录下的 Retrieval.xml
    /// </summary>
    public static class RetrievalUtility
    {
        /// <summary>
        /// Built once and reused, because creating an XmlSerializer for a type is costly.
        /// </summary>
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<RetrievalModel>));

        /// <summary>
        /// 检索式文件路径
        /// </summary>
        private static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Retrieval.xml"); }
        }

        /// <summary>
        /// 保存检索式：并入同一单位下，同名的检索式被替换
        /// </summary>
        public static void Write(RetrievalModel model)
        {
            List<RetrievalModel> list = Read();
            RetrievalModel unit = list.Find(m => m.Code == model.Code);
            if (unit == null)
            {
                list.Add(model);
            }
            else
            {
                // An existing unit takes the new name. Each incoming condition replaces any with
                // the same DisplayMember and moves to the end of the list.
                unit.Name = model.Name;
                foreach (RetrievalConditionModel rc in model.RCList)
                {
                    unit.RCList.RemoveAll(c => c.DisplayMember == rc.DisplayMember);
                    unit.RCList.Add(rc);
                }
            }
            Save(list);
        }

        /// <summary>
        /// 读取全部检索式，文件不存在时为空列表
        /// </summary>
        public static List<RetrievalModel> Read()
        {
            if (!File.Exists(FilePath))
            {
                return new List<RetrievalModel>();
            }
            using (FileStream fs = File.OpenRead(FilePath))
            {
                List<RetrievalModel> list = (List<RetrievalModel>)serializer.Deserialize(fs);
                list.ForEach(m => m.RCList = m.RCList ?? new List<RetrievalConditionModel>());
                return list;
            }
        }

        /// <summary>
        /// 删除单位 code 下名为 name 的检索式，单位下不再有检索式时一并删除该单位
        /// </summary>
        public static void Delete(string code, string name)
        {
            List<RetrievalModel> list = Read();
            // Every unit with this code is handled, in case the file holds several. A matching
            // unit that was already empty is removed as well.
            foreach (RetrievalModel unit in list.FindAll(m => m.Code == code))
            {
                unit.RCList.RemoveAll(c => c.DisplayMember == name);
            }
            list.RemoveAll(m => m.Code == code && m.RCList.Count == 0);
            Save(list);
        }

        private static void Save(List<RetrievalModel> list)
        {
            // File.Create truncates the file, so the whole list is rewritten each time.
            using (FileStream fs = File.Create(FilePath))
            {
                serializer.Serialize(fs, list);
            }
        }
    }
}
