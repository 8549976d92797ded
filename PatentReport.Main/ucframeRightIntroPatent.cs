/*
 * Sets up the shared panel for introduced patents: it binds the IntroPatents table and BLL, labels
 * the search boxes, adds the list columns, and supplies row texts and the edit form.
 */
using System.Windows.Forms;
using IntroPatents = PatentReport.Model.IntroPatents;
using Organizationals = PatentReport.Model.Organizationals;

namespace PatentReport.Main
{
    /// <summary>
    /// 引进专利面板
    /// </summary>
    public class ucframeRightIntroPatent : ucframeRightBase<IntroPatents>
    {
        public ucframeRightIntroPatent()
            : base(new BLLFactory().IntroPatentsBll, "IntroPatents", "PATENTNAME", "PATENTNO", 2)
        {
            txtName.WaterText = "专利名称";
            txtNo.WaterText = "专利号";
            listView1.Columns.Add("专利名称", 200);
            listView1.Columns.Add("专利号", 150);
            listView1.Columns.Add("申请人", 150);
            listView1.Columns.Add("申请类型", 80);
            listView1.Columns.Add("专利类型", 80);
            listView1.Columns.Add("国别", 80);
            listView1.Columns.Add("申请日期", 100);
            listView1.Columns.Add("引进类型", 80);
            listView1.Columns.Add("引进日期", 100);
            listView1.Columns.Add("引进费用", 80);
            listView1.Columns.Add("法律状态", 80);
        }

        protected override string[] GetTexts(IntroPatents record)
        {
            // Texts follow the column order added in the constructor. Numeric codes are turned
            // into strings for lookup in Dict, and STATENAME is looked up in States. A code that
            // is not found gives an empty cell.
            return new string[] { record.PATENTNAME, record.PATENTNO, record.APPLICANT, Names(Dict, record.APPLYTYPE.ToString()), Names(Dict, record.PATENTTYPE.ToString()), Names(States, record.STATENAME), DateText(record.APPLYDATE), Names(Dict, record.INTRODUCETYPE.ToString()), DateText(record.INTRODUCEDATE), record.INTRODUCECOST.ToString(), Names(Dict, record.LAWSTATUS.ToString()) };
        }

        protected override Form GetEditForm(IntroPatents record, Organizationals unit)
        {
            // An existing record opens in an editor built from it; otherwise a blank editor
            // receives the unit selected in the tree, which may be null.
            if (record != null)
            {
                return new frmIntroPatentEdit(record);
            }
            frmIntroPatentEdit frm = new frmIntroPatentEdit();
            frm.objUnit = unit;
            return frm;
        }
    }
}
