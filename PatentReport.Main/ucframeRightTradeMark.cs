/*
 * Sets up the shared panel for trademarks: it binds the Trademarks table and BLL, labels the
 * search boxes, adds the columns, and supplies row texts and the edit form.
 */
using System.Windows.Forms;
using Organizationals = PatentReport.Model.Organizationals;
using Trademarks = PatentReport.Model.Trademarks;

namespace PatentReport.Main
{
    /// <summary>
    /// 商标面板
    /// </summary>
    public class ucframeRightTradeMark : ucframeRightBase<Trademarks>
    {
        public ucframeRightTradeMark()
            : base(new BLLFactory().TrademarksBll, "Trademarks", "TRADEMARKNAME", "TRADEMARKNO", 3)
        {
            txtName.WaterText = "商标名称";
            txtNo.WaterText = "注册号";
            listView1.Columns.Add("商标名称", 200);
            listView1.Columns.Add("注册号", 150);
            listView1.Columns.Add("申请人", 200);
            listView1.Columns.Add("商标类型", 100);
            listView1.Columns.Add("注册日期", 100);
            listView1.Columns.Add("有效期", 100);
            listView1.Columns.Add("注册单位", 200);
        }

        protected override string[] GetTexts(Trademarks record)
        {
            // Texts follow the column order added in the constructor. REGISTERTYPE is a code named
            // through Dict, and VALIDITYPERIOD is shown as a date, blank when its year is 1899.
            return new string[] { record.TRADEMARKNAME, record.TRADEMARKNO, record.APPLICANT, Names(Dict, record.REGISTERTYPE.ToString()), DateText(record.REGISTERDATE), DateText(record.VALIDITYPERIOD), record.REGISTERUNIT };
        }

        protected override Form GetEditForm(Trademarks record, Organizationals unit)
        {
            if (record != null)
            {
                return new frmTrademarkEdit(record);
            }
            frmTrademarkEdit frm = new frmTrademarkEdit();
            frm.objUnit = unit;
            return frm;
        }
    }
}
