/*
 * Fills three linked ComboBoxes from the first table of AdministrativeareaData, whose rows carry
 * NAME, CODE and PCODE columns. The first box lists rows with PCODE '0', and each later box lists
 * rows whose PCODE equals the value selected in the box before it. Setup wires the first two boxes
 * so a selection change refills the next one, then fills the first box, so AdministrativeareaData
 * must be set before Setup. Select sets the three codes top-down.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PatentReport.Utility
{
    /// <summary>
    /// 行政区域选择类
    /// </summary>
    public class Administrativearea
    {
        /// <summary>
        /// 行政区域数据集合
        /// </summary>
        public DataSet AdministrativeareaData { get; set; }

        /// <summary>
        /// Combobox控件数组
        /// </summary>
        ComboBox[] comboBoxes = new ComboBox[3];

        /// <summary>
        /// Combobox控件初始化
        /// </summary>
        /// <param name="cboProvince">省ComboBox对象</param>
        /// <param name="cboCity">市ComboBox对象</param>
        /// <param name="cboArea">县ComboBox对象</param>
        public Administrativearea(ComboBox cboProvince, ComboBox cboCity, ComboBox cboArea)
        {
            // Slot order matters: index 0 is the top level, and Change filters each box by the box
            // at index - 1.
            comboBoxes[0] = cboProvince;
            comboBoxes[1] = cboCity;
            comboBoxes[2] = cboArea;
        }

        /// <summary>
        /// ComboBox事件相应
        /// </summary>
        public void Setup()
        {
            // Handlers are attached before Change(0), so when binding the first box changes its
            // selection, the lower boxes are filled too. The third box needs no handler because
            // nothing follows it.
            comboBoxes[0].SelectedIndexChanged += (sender, e) => Change(1);
            comboBoxes[1].SelectedIndexChanged += (sender, e) => Change(2);
            Change(0);

        }

        /// <summary>
        /// 选择对应行政区域
        /// </summary>
        /// <param name="province">省code</param>
        /// <param name="city">市code</param>
        /// <param name="county">县code</param>
        public void Select(string province, string city, string county)
        {
            try
            {
                // Order matters: setting the province raises Change(1), which rebinds the city
                // list to that province's children before the city code is looked up. A failure
                // skips the remaining assignments and is swallowed.
                comboBoxes[0].SelectedValue = province;
                comboBoxes[1].SelectedValue = city;
                comboBoxes[2].SelectedValue = county;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 行政区域ComboBox初始化
        /// </summary>
        /// <param name="index"></param>
        private void Change(int index)
        {
            // Any failure, such as a null data set or a missing column, is swallowed and the box
            // keeps its previous list.
            try
            {
                // NAME is what the user sees, and CODE is what SelectedValue returns, which the
                // next level filters on.
                comboBoxes[index].DisplayMember = "NAME";
                comboBoxes[index].ValueMember = "CODE";
                DataView view = new DataView(AdministrativeareaData.Tables[0]);
                if (index == 0)
                {
                    view.RowFilter = @"[PCODE]='0'";
                }
                if (index > 0)
                {
                    // Example: if the previous box's selected value is 37, the filter becomes
                    // [PCODE]= '37'.
                    view.RowFilter = @"[PCODE]= '" + comboBoxes[index - 1].SelectedValue + "'";
                }
                comboBoxes[index].DataSource = view;
            }
            catch (Exception)
            {
            }
        }
    }
}
