/*
 * A bordered TextBox with a gray Label placed inside it as a hint. UpdateWater shows the label
 * only when the box is empty, unfocused and has hint text. It runs on every text change, focus
 * change and hint change. ReadOnly and Box let ucTreeComboBox use this control as its display.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PatentReport.Main
{
    /// <summary>
    /// 带水印提示的文本框：内容为空且未获得焦点时显示灰色的 WaterText，Text 只返回用户输入的内容
    /// </summary>
    public class ucTextBox : UserControl
    {
        private readonly TextBox box = new TextBox();
        private readonly Label water = new Label();

        public ucTextBox()
        {
            box.BorderStyle = BorderStyle.FixedSingle;
            box.Dock = DockStyle.Fill;
            water.AutoSize = false;
            water.ForeColor = Color.Gray;
            water.BackColor = SystemColors.Window;
            water.Cursor = Cursors.IBeam;
            // Clicking the hint moves focus to the box, whose GotFocus then hides the hint.
            water.Click += delegate { box.Focus(); };
            // The box's TextChanged is re-raised as this control's own TextChanged, so handlers
            // attached to the user control see typing.
            box.TextChanged += delegate { UpdateWater(); OnTextChanged(EventArgs.Empty); };
            box.GotFocus += delegate { UpdateWater(); };
            box.LostFocus += delegate { UpdateWater(); };
            // 水印放在边框以内
            box.Resize += delegate { water.SetBounds(2, 2, Math.Max(0, box.ClientSize.Width - 4), Math.Max(0, Math.Min(box.Height - 4, Font.Height + 2))); };
            // 水印放在文本框内部，不遮挡边框
            box.Controls.Add(water);
            Controls.Add(box);
            Size = new Size(150, 21);
        }

        /// <summary>
        /// 水印提示文字
        /// </summary>
        public string WaterText
        {
            get { return water.Text; }
            set { water.Text = value; UpdateWater(); }
        }

        /// <summary>
        /// 用户输入的文字（不含水印）
        /// </summary>
        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        /// <summary>
        /// 是否多行
        /// </summary>
        public bool Multiline
        {
            get { return box.Multiline; }
            set { box.Multiline = value; box.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None; }
        }

        /// <summary>
        /// 只读（供下拉树控件显示所选内容）
        /// </summary>
        internal bool ReadOnly
        {
            get { return box.ReadOnly; }
            // Restores the Window background that a read-only TextBox would otherwise gray out.
            set { box.ReadOnly = value; box.BackColor = SystemColors.Window; }
        }

        /// <summary>
        /// 内部文本框（供下拉树控件挂接鼠标事件）
        /// </summary>
        internal TextBox Box
        {
            get { return box; }
        }

        private void UpdateWater()
        {
            // All three conditions must hold; with no hint text the label stays hidden.
            water.Visible = box.Text.Length == 0 && !box.Focused && !string.IsNullOrEmpty(water.Text);
        }
    }
}
