using System.Windows.Forms;
using Organizationals = PatentReport.Model.Organizationals;
using Softwares = PatentReport.Model.Softwares;

namespace PatentReport.Main
{
    /// <summary>
    /// 软件著作权面板
    /// </summary>
    public class ucframeRightSoftWare : ucframeRightBase<Softwares>
    {
        public ucframeRightSoftWare()
            : base(new BLLFactory().SoftwaresBll, "Softwares", "SOFTWARENAME", "SOFTWARENO", 4)
        {
            txtName.WaterText = "软件名称";
            txtNo.WaterText = "登记号";
            listView1.Columns.Add("软件名称", 200);
            listView1.Columns.Add("登记号", 150);
            listView1.Columns.Add("著作权人", 200);
            listView1.Columns.Add("登记日期", 100);
            listView1.Columns.Add("权利取得方式", 100);
            listView1.Columns.Add("登记部门", 150);
            listView1.Columns.Add("项目背景", 200);
        }

        protected override string[] GetTexts(Softwares record)
        {
            // Only the two known DROITTYPE values get a label; any other value shows an empty
            // cell.
            string droit = record.DROITTYPE == (int)Utility.Enums.DroitType.原始取得 ? "原始取得" : record.DROITTYPE == (int)Utility.Enums.DroitType.继受取得 ? "继受取得" : "";
            // BACKGROUND may hold several comma-separated codes, each named from the technology
            // list.
            return new string[] { record.SOFTWARENAME, record.SOFTWARENO, record.COPYRIGHTOWNER, DateText(record.REGISTERDATE), droit, record.REGISTERDEPART, Names(Tech, record.BACKGROUND) };
        }

        protected override Form GetEditForm(Softwares record, Organizationals unit)
        {
            if (record != null)
            {
                return new frmSoftwareEdit(record);
            }
            frmSoftwareEdit frm = new frmSoftwareEdit();
            frm.objUnit = unit;
            return frm;
        }
    }
}
