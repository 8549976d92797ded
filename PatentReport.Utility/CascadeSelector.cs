/*
 * Fills three dependent combo boxes from Items. Each RegionAddress Code is a path of zero-based
 * choices: "0" for the top list, "0_p" or "0_p_c" below it. Setup wires the boxes and fills the
 * top one, and Preselect then picks entries by name. Every box holds a placeholder at index 0, so
 * real entries are offset by one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PatentReport.Utility
{
    //三级联动
    public partial class CascadeSelector
    {
        /// <summary>
        /// Searched by Code; each entry's Addr holds the names listed at that level.
        /// </summary>
        public List<RegionAddress> Items;
        /// <summary>
        /// Placeholder text for each level, always added first.
        /// </summary>
        string[] optionLabels;
        ComboBox[] comboBoxes;
        static Predicate<RegionAddress> itemMatcher;

        /// <summary>
        /// 三级联动
        /// </summary>
        public void Setup()
        {
            // The handlers are attached before Change(0) so that resetting a box's selection
            // cascades down to the lower boxes.
            comboBoxes[0].SelectedIndexChanged += (sender, e) => Change(1);
            comboBoxes[1].SelectedIndexChanged += (sender, e) => Change(2);
            Change(0);
        }

        /// <summary>
        /// 行政区域预置
        /// </summary>
        /// <param name="province"></param>
        /// <param name="city"></param>
        /// <param name="county"></param>
        public void Preselect(string province, string city, string county)
        {
            //省
            string[] arrProvince = Items.Find(i => i.Code == "0").Addr;
            int pIndex = GetIndex(arrProvince, province);
            if (pIndex < arrProvince.Length && pIndex != -1)
            {
                // Adding one skips the placeholder, while the city code below uses the zero-based
                // pIndex.
                comboBoxes[0].SelectedIndex = pIndex + 1;
                Change(1);
                //市
                string[] arrCity = Items.Find(i => i.Code == "0_" + pIndex).Addr;
                int cIndex = GetIndex(arrCity, city);
                if (cIndex < arrCity.Length && cIndex != -1)
                {
                    comboBoxes[1].SelectedIndex = cIndex + 1;
                    Change(2);
                    //县
                    var model = Items.Find(i => i.Code == "0_" + pIndex + "_" + cIndex);
                    if (model != null)
                    {
                        string[] arrCounty = model.Addr;
                        int zIndex = GetIndex(arrCounty, county);
                        if (zIndex < arrCounty.Length && zIndex != -1)
                        {
                            comboBoxes[2].SelectedIndex = zIndex + 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取下标
        /// </summary>
        /// <param name="list"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        int GetIndex(string[] list, string key)
        {
            int index = -1;
            // Finds the first exact, case-sensitive match, or returns -1.
            for (int q = 0; q < list.Length; q++)
            {
                if (key == list[q])
                {
                    index = q;
                    break;
                }
            }
            return index;
        }
        void Change(int level)
        {
            string code = "0";
            for (int i = 0; i < level; i++)
            {
                // Example: province at index 3 and city at index 2 give "0_2_1" for the county
                // list.
                code += "_" + (comboBoxes[i].SelectedIndex - 1);
            }
            comboBoxes[level].Items.Clear();
            comboBoxes[level].Items.Add(optionLabels[level]);
            // A lower list keeps only its placeholder until the box above has a real choice.
            if ((level > 0 && comboBoxes[level - 1].SelectedIndex > 0) || level == 0)
            {
                var region = Items.Find(d => d.Code == code);
                if (region != null)
                {
                    comboBoxes[level].Items.AddRange(region.Addr);
                }
            }
            if (level >= 0) comboBoxes[level].SelectedIndex = 0;
        }

    }
}
