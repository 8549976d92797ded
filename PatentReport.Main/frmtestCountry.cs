/*
 * Test form that shows country rows in three cascading combo boxes and also loads ucContry1 from
 * code "0". Picking an entry in one box lists, in the next box, the rows whose pcode is that
 * entry's code. bind queries the country table and binds the result, the SelectedIndexChanged
 * handlers pass the selected code down the chain, and the button clears ucContry1.
 */
using System;
using System.Data;
using PatentReport.BLL;
using PatentReport.Model;
using System.Windows.Forms;

namespace PatentReport.Main
{
    public partial class frmtestCountry : Form
    {
        DataSet ds;
        public frmtestCountry()
        {
            InitializeComponent();
            // When rows exist, binding comboBox1 raises its SelectedIndexChanged, so the cascade
            // fills comboBox2 and comboBox3 from its first entry.
            bind("0",this.comboBox1);
            ucContry1.LoadMethod("0", null);
        }

        /// <summary>
        /// Builds nodes recursively from rows whose pcode matches: with no pNode the rows become
        /// top nodes of tv with image index 0, otherwise children of pNode with index 1. A child
        /// whose code equals its own pcode is not expanded again.
        /// </summary>
        private void AddTree(string pcode, TreeNode pNode, ucTreeComboBox tv)
        {
            DataView dv = new DataView(ds.Tables[0]);
            if (dv.Count > 0)
            {
                if (pNode == null)
                {
                    dv.RowFilter = "[pcode]=" + pcode;
                }
                else
                {
                    dv.RowFilter = "[pcode]=" + pcode;
                }
                TreeNode node;
                foreach (DataRowView dr in dv)
                {
                    node = new TreeNode();
                    if (pNode == null)
                    {
                        node.Text = dr["statename"].ToString();
                        node.Tag  = dr["code"];
                        node.SelectedImageIndex = 0;
                        tv.Nodes.Add(node);
                        AddTree(dr["code"].ToString(),node,tv);
                    }
                    else
                    {
                       
                        node.Text = dr["statename"].ToString();
                        node.Tag = dr["code"];
                        node.SelectedImageIndex = 1;
                        pNode.Nodes.Add(node);
                        if (dr["code"].ToString() != dr["pcode"].ToString())
                            AddTree(dr["code"].ToString(), node, tv);
                    }
                }


            }
        }
        /// <summary>
        /// Single quotes are doubled so pcode stays inside the SQL literal, and null becomes empty.
        /// DisplayMember and ValueMember are set before DataSource because assigning DataSource
        /// raises SelectedIndexChanged, whose handler reads SelectedValue as the code.
        /// </summary>
        private void bind(string pcode,ComboBox cbo)
        {
            BLLFactory bllfactory = new BLLFactory();
            DataSet ds=bllfactory.CountryBll.SelectInDataSet("select * from country where pcode='"+(pcode ?? string.Empty).Replace("'", "''")+"'");
            cbo.DisplayMember="statename";
            cbo.ValueMember="code";
            cbo.DataSource=ds.Tables[0];
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string code = this.comboBox1.SelectedValue.ToString();
            bind(code, this.comboBox2);
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An entry without sub-entries leaves comboBox2 empty and its SelectedValue null, which
            // becomes an empty code, so comboBox3 is emptied too.
            string code = Convert.ToString(this.comboBox2.SelectedValue);
            bind(code, this.comboBox3);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.ucContry1.Clear();
        }
    }
}
