/*
 * Wraps a DateTimePicker with its check box so a date field can be left empty, and exposes the
 * date as a string through Text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PatentReport.Main
{
    /// <summary>
    /// 可为空的日期选择：未勾选时表示没有日期，Text 为 ""；否则 Text 为 yyyy-MM-dd
    /// </summary>
    public class ucDate : UserControl
    {
        private readonly DateTimePicker picker = new DateTimePicker();

        public ucDate()
        {
            picker.Dock = DockStyle.Fill;
            picker.Format = DateTimePickerFormat.Custom;
            picker.CustomFormat = "yyyy-MM-dd";
            picker.ShowCheckBox = true;
            // Starts unticked, so a new control reads as "".
            picker.Checked = false;
            Controls.Add(picker);
            Size = new Size(176, 21);
        }

        /// <summary>
        /// 所选日期（yyyy-MM-dd），无日期时为 ""；设置 "" 清除日期，设置日期字符串显示该日期
        /// </summary>
        public override string Text
        {
            get { return picker.Checked ? picker.Value.ToString("yyyy-MM-dd") : ""; }
            set
            {
                DateTime date;
                // Text that DateTime.TryParse rejects in the current culture clears the date, just
                // as "" does. Value is set before Checked, so the box never shows ticked with the
                // old date.
                if (!string.IsNullOrEmpty(value) && DateTime.TryParse(value, out date))
                {
                    picker.Value = date;
                    picker.Checked = true;
                }
                else
                {
                    picker.Checked = false;
                }
            }
        }
    }
}
