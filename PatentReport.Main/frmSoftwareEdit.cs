using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using PatentReport.BLL;
using PatentReport.Model;
using PatentReport.Utility;
using System.Data.OleDb;
using Organizationals = PatentReport.Model.Organizationals;
using Softwares = PatentReport.Model.Softwares;
using Attachments = PatentReport.Model.Attachments;

namespace PatentReport.Main
{
    public partial class frmSoftwareEdit : Form
    {
        /// <summary>
        /// Filled on first read of the ds property and kept for the form's lifetime, so every
        /// AddTree call filters the same Classify rows without querying again.
        /// </summary>
        private DataSet _ds = null;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btn_upload;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.DateTimePicker dtpREGISTERDATE;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_clear;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// The record being edited, cast to Softwares wherever it is read; null means a new record,
        /// and Load then skips SetModel.
        /// </summary>
        private object objEdit = null;
        /// <summary>
        /// When set by the caller, GetModel takes LEGALCODE from this Organizationals; when null
        /// the current organization's code is used, and in edit mode the edited record's own code
        /// replaces both.
        /// </summary>
        public object objUnit = null;
        private System.Windows.Forms.ImageList imageList1;
        private ucTreeComboBox uctcbPROJECTBACKGROUND;
        private ucTextBox txtSOFTWARENAME;
        private ucTextBox txtSOFTWARENO;
        private ucTextBox txtUNITDEPART;
        private ucTextBox txtPROJECTDEPARTMENT;
        private ucTextBox txtPROJECTNAME;
        private ucTextBox txtPROJECTNO;
        private ucTextBox txtCOPYRIGHTOWNER;
        private Label label12;
        private Label label11;
        private Label label9;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label2;
        private Label label1;
        private ComboBox cboDROITTYPE;
        private Button btnCheck;
        private Button btnDelete;
        private Label label35;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Opens the form for a new record: objEdit stays null, the save button keeps its designer
        /// caption, which is how the save paths recognise new mode, and review stays disabled.
        /// </summary>
        public frmSoftwareEdit()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Marks edit mode; Load shows the record once the background tree is filled. Review is
        /// enabled only here, since the designer leaves it disabled.
        /// </summary>
        public frmSoftwareEdit(object obj)
        {
            InitializeComponent();
            objEdit = obj;
            // This caption doubles as the mode flag: GetModel, btn_save_Click and btnCheck_Click
            // compare the button text with this exact string, so changing it here means changing
            // it in all of them.
            btn_save.Text = "修改";
            btnCheck.Enabled = true;
        }
       
        /// <summary>
        /// Returns the Classify rows of the version whose ClassifyVersion row has OPENFLAG=1; the
        /// first read runs the query and later reads reuse _ds, so changes made to the table while
        /// the form is open are not seen.
        /// </summary>
        public DataSet ds
        {
            get
            {
                if (_ds == null)
                {
                    BLLFactory f = new BLLFactory();


                    _ds = f.ClassifyBll.SelectInDataSet("select * from Classify where VERSIONID=(SELECT ID FROM ClassifyVersion WHERE OPENFLAG=1)");
                }
                return _ds;
            }
        }
        /// <summary>
        /// Validates, builds the model and either updates the edited row or inserts a new one, then
        /// rebuilds the attachments and resets the review state. Any exception, from the database
        /// or from file copying, ends in the failure message without being rethrown.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            try
            {
                BLLFactory f = new BLLFactory();

                //检验
                if (Valid())
                {
                    var info = GetModel();
                    if (btn_save.Text == "修改")
                    {
                        if (Update(info) <= 0)
                        {
                            MessageBox.Show("保存失败");
                            return;
                        }
                        // The guid comes from the button Tag that SetModel filled, the same value
                        // GetModel put into info.PGUID, so the attachment folder and rows keep the
                        // record's key.
                        SaveAttachments(new Guid(btn_save.Tag.ToString()));
                    }
                    else
                    {
                        // Single quotes are doubled so a number such as AB'1 stays one string
                        // literal in the query; a non-null result is taken as an existing row with
                        // that number and stops the insert.
                        var m = f.SoftwaresBll.SelectIn("select * from Softwares where softwareno='" + info.SOFTWARENO.Replace("'", "''") + "'");
                        if (m != null)
                        {
                            MessageBox.Show("已存在登记号为" + info.SOFTWARENO + "的信息");
                            return;
                        }
                        if (Add(info) <= 0)
                        {
                            MessageBox.Show("保存失败");
                            return;
                        }
                        SaveAttachments(info.PGUID);
                        // For a form shown with ShowDialog this also closes it once the handler
                        // returns; the edit branch sets no result.
                        this.DialogResult = DialogResult.OK;
                    }
                    // Runs in both branches after the row exists and is keyed by PGUID, so any
                    // saved record, even one reviewed earlier, goes back to unreviewed.
                    ChangeCheckState(Enums.CheckState.未审核, info.PGUID);
                    MessageBox.Show("保存成功");
                }
                else { return; }
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败：" + ex.Message);
            }
        }
        /// <summary>
        /// Reads every control into a new Softwares; fields the form doesn't show, such as
        /// CHECKSTATE and the two dates, are filled here so Add and Update can bind all their
        /// parameters.
        /// </summary>
        private Softwares GetModel()
        {
            Softwares model = new Softwares();
            if (objUnit != null)
            {
                // The cast throws InvalidCastException when objUnit holds anything other than an
                // Organizationals.
                Organizationals unitmodel = (Organizationals)objUnit;
                model.LEGALCODE = unitmodel.LEGALCODE;
            }
            else
            {
               model.LEGALCODE = pub.CurrentOrganizationals.LEGALCODE;
            }
            model.SOFTWARENAME = txtSOFTWARENAME.Text;
            model.SOFTWARENO = txtSOFTWARENO.Text;
            // The date is parsed back from the picker's displayed text with the current culture;
            // under the picker's default long format that text holds no time, so the stored value
            // falls at midnight.
            model.REGISTERDATE = DateTime.Parse(dtpREGISTERDATE.Text);
            model.COPYRIGHTOWNER = txtCOPYRIGHTOWNER.Text;
            // The stored value is the item index, 0 or 1 for the two designer items, so reordering
            // or inserting items in the designer changes what existing rows mean.
            model.DROITTYPE = cboDROITTYPE.SelectedIndex;
            model.REGISTERDEPART = txtUNITDEPART.Text;
            // SetModel puts the stored BACKGROUND string into this Tag; with no Tag the background
            // is stored as an empty string rather than null.
            if (uctcbPROJECTBACKGROUND.Tag == null)
            {
                model.BACKGROUND = "";
            }
            else
            {
                model.BACKGROUND = uctcbPROJECTBACKGROUND.Tag.ToString();
            }
            model.PROJECTDEPARTMENT = txtPROJECTDEPARTMENT.Text;
            model.PROJECTNAME = txtPROJECTNAME.Text;
            model.PROJECTNO = txtPROJECTNO.Text;
            // Each call makes a fresh guid; in edit mode it is replaced below by the record's
            // existing PGUID so attachments stay linked, and the record keeps its CREATEDATE.
            model.PGUID=Guid.NewGuid();
            model.CHECKSTATE = (int)Enums.CheckState.未审核;
            // Both dates are set to now; for an edit only LASTMODIFYDATE keeps it, since
            // CREATEDATE is restored from the edited record below.
            model.CREATEDATE = DateTime.Now;
            model.LASTMODIFYDATE = DateTime.Now;
            if (btn_save.Text == "修改")
            {
                model.ID = ((Softwares)objEdit).ID;
                model.PGUID = new Guid(btn_save.Tag.ToString());
                model.LEGALCODE = ((Softwares)objEdit).LEGALCODE;
                model.CREATEDATE = ((Softwares)objEdit).CREATEDATE;
            }
            return model;
        }
        /// <summary>
        /// Copies a stored record into the controls and lists its attachments; Load calls it once,
        /// after refreshUC, and the btn_save.Tag set here is what later saves read back as the
        /// record's guid.
        /// </summary>
        private void SetModel(Softwares model)
        {
            txtSOFTWARENAME.Text = model.SOFTWARENAME;
            txtSOFTWARENO.Text = model.SOFTWARENO;

            // A date whose year is 1899 leaves the picker at the value it already shows.
            if (model.REGISTERDATE.Year != 1899)
            {
                dtpREGISTERDATE.Value = model.REGISTERDATE;
            }

            txtCOPYRIGHTOWNER.Text = model.COPYRIGHTOWNER;
            // An index outside -1 to 1 throws ArgumentOutOfRangeException, so DROITTYPE must be a
            // value GetModel could have written.
            cboDROITTYPE.SelectedIndex = model.DROITTYPE;
            txtUNITDEPART.Text = model.REGISTERDEPART;
            string separator = "";
            // Each code adds its name to the box text, preceded by a comma from the second code
            // on, and is passed with each root node to ErgodicTreeView; for BACKGROUND 12,15 the
            // text gains the name for 12, a comma and the name for 15, appended to whatever the
            // box already shows.
            foreach (string str in model.BACKGROUND.Split(','))
            {
                uctcbPROJECTBACKGROUND.Text = uctcbPROJECTBACKGROUND.Text + separator + pub.GetTechnologyNamebyId(str);
                foreach (System.Windows.Forms.TreeNode tn in uctcbPROJECTBACKGROUND.Nodes)
                {
                    this.uctcbPROJECTBACKGROUND.ErgodicTreeView(tn, str);
                }
                separator = ",";
            }

            // Restoring Tag lets GetModel write the same codes back when the user leaves the
            // background untouched.
            uctcbPROJECTBACKGROUND.Tag = model.BACKGROUND;
            txtPROJECTDEPARTMENT.Text  = model.PROJECTDEPARTMENT;
            txtPROJECTNAME.Text = model.PROJECTNAME;
            txtPROJECTNO.Text = model.PROJECTNO;
            btn_save.Tag = model.PGUID;
            // Items are indexed from 0, so the list must still be empty here; Load calls this
            // before anything else fills it.
            GetPicByGUID(model.PGUID);
        }

        /// <summary>
        /// Closes without saving; files picked since the last save were only listed, never copied,
        /// so nothing new reaches the disk or the tables.
        /// </summary>
        private void btn_clear_Click(object sender, EventArgs e)
        {
            this.Close();

        }

        /// <summary>
        /// Adds the chosen files to the list only; copying and database rows wait for
        /// SaveAttachments, which reads each item's Tag as the source path.
        /// </summary>
        private void btn_upload_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Multiselect = true;//该值确定是否可以选择多个文件
                dialog.Title = "请选择文件";
                dialog.Filter = "文档文件(*.pdf;*.doc;*.docx)|*.pdf;*.doc;*.docx";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string[] files = dialog.FileNames;
                    listView1.View = View.LargeIcon;
                    listView1.LargeImageList = imageList1;
                    listView1.BeginUpdate();
                    // New items follow the existing ones: with 2 items listed and 3 files picked,
                    // the new items sit at indexes 2, 3 and 4, which is i + startindex.
                    var startindex = listView1.Items.Count;
                    for (int i = 0; i < files.Length; i++)
                    {
                        string extension = Path.GetExtension(files[i]);
                        string name = Path.GetFileName(files[i]);
                        listView1.Items.Add(name);
                        listView1.Items[i + startindex].Tag = files[i];
                        // Icon indexes follow the designer's image list order, 0 for the pdf image
                        // and 1 for the Word image; any other extension gets no icon.
                        switch (extension.ToLower())
                        {
                            case ".pdf":
                                listView1.Items[i + startindex].ImageIndex = 0;
                                break;
                            case ".doc":
                                listView1.Items[i + startindex].ImageIndex = 1;
                                break;
                            case ".docx":
                                listView1.Items[i + startindex].ImageIndex = 1;
                                break;
                            default: break;
                        }
                    }
                    listView1.EndUpdate();
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Rebuilds the record's attachments from the list view: old rows for the guid are deleted,
        /// every listed file is copied into a staging folder and recorded, then the staging folder
        /// replaces the record's folder under Softwares. Staging is needed because items loaded by
        /// GetPicByGUID point into that very folder, so it can only be deleted once their copies
        /// exist.
        /// </summary>
        public void SaveAttachments(Guid guid)
        {

            BLLFactory f = new BLLFactory();

            // Clears staging left by an earlier call with the same guid, so only the files listed
            // now end up in the folder.
            if (Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "tempfile\\" + guid))
            {
                Directory.Delete(AppDomain.CurrentDomain.BaseDirectory + "tempfile\\" + guid, true);
            }
            // The braces make the guid a GUID literal in the query text; all rows for the record
            // are removed so the table ends up listing exactly the items now in the view, and an
            // empty list leaves no rows and an empty folder.
            f.SoftwaresBll.Delete("delete from Attachments where pguid={" + guid + "}");
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "tempfile\\" + guid);
            foreach (ListViewItem item in listView1.Items)
            {
                var sourceFile = item.Tag.ToString();
                var fileName = Path.GetFileName(sourceFile);
                var extension = Path.GetExtension(sourceFile);
                var destFile = AppDomain.CurrentDomain.BaseDirectory + "tempfile\\" + guid + "\\" + fileName;
                // No overwrite is requested, so a list item whose file name is already taken (the
                // same name from another folder) is copied under a numbered name, spec(1).pdf.
                for (int n = 1; File.Exists(destFile); n++)
                {
                    fileName = Path.GetFileNameWithoutExtension(sourceFile) + "(" + n + ")" + extension;
                    destFile = AppDomain.CurrentDomain.BaseDirectory + "tempfile\\" + guid + "\\" + fileName;
                }
                File.Copy(sourceFile, destFile);
                var attachmentModel = new Attachments();
                attachmentModel.USERID = pub.CurrentUser.ID;
                // FILEPATH is relative to the application folder and names the final Softwares
                // folder rather than staging, since the files are moved there at the end;
                // GetPicByGUID prepends the base directory again.
                attachmentModel.FILEPATH = "Softwares\\" + guid + "\\" + fileName;
                // Removing the extension text stores spec(1).pdf with the type spec(1).
                attachmentModel.ATTACHMENTTYPE = fileName.Replace(extension, "");
                attachmentModel.PGUID = guid;
                StringBuilder st = new StringBuilder();
                st.Append("insert into Attachments(");
                st.Append("FILEPATH,ATTACHMENTTYPE,USERID,PGUID)");
                st.Append(" values (");
                st.Append("@FILEPATH,@ATTACHMENTTYPE,@USERID,@PGUID)");
                f.AttachmentsBll.Insert(st.ToString(), GetAttachmentsParams(attachmentModel));
            }
            // Reached only after every copy and insert succeeded, so an exception in the loop
            // leaves the record's existing folder untouched, though its old rows were already
            // deleted above.
            if (Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "Softwares\\" + guid))
            {
                Directory.Delete(AppDomain.CurrentDomain.BaseDirectory + "Softwares\\" + guid, true);
            }
            pub.MoveDir(AppDomain.CurrentDomain.BaseDirectory + "tempfile\\" + guid, AppDomain.CurrentDomain.BaseDirectory + "Softwares\\" + guid);
        }
        /// <summary>
        /// Fills the tree combo with the Classify rows of the given TYPENAME, starting at the
        /// roots; nodes are appended to those the box already holds, not replacing them.
        /// </summary>
        public void refreshUC(string type, ucTreeComboBox ucbox)
        {
            AddTree(0, null, ucbox,0,type);
        }
        /// <summary>
        /// Builds the tree recursively: a call with no parent node adds rows with ROOTFLAG 0 as
        /// roots, and each added node triggers a call that adds rows with ROOTFLAG 1 whose PCODE
        /// equals its CODE. For a root with CODE 3, rows with ROOTFLAG 1 and PCODE 3 become its
        /// children, and their own children are found the same way.
        /// </summary>
        private void AddTree(int ParentID, TreeNode pNode, ucTreeComboBox tv, int rootflag, string type)
        {
            DataView dv = new DataView(ds.Tables[0]);


            // Tests the whole unfiltered table, so an empty Classify result builds no nodes.
            if (dv.Count > 0)
            {
                TreeNode node;
                if (pNode == null)
                {
                    // ParentID plays no part in the root filter; every root row of the type is
                    // added at this level.
                    dv.RowFilter = "[ROOTFLAG]=" + rootflag + " and [TYPENAME]='"+type+"'";
                }
                else
                {
                    dv.RowFilter = "[ROOTFLAG]=" + rootflag + " and [PCODE]=" + ParentID+" and [TYPENAME]='"+type+"'";
                }
                foreach (DataRowView drv in dv)
                {
                    node = new TreeNode();
                    if (pNode == null)
                    {
                        node.Text = drv["NAME"].ToString();
                        node.Tag = drv["CODE"];

                        node.SelectedImageIndex = 0;
                        tv.Nodes.Add(node);

                        AddTree(Convert.ToInt32(drv["CODE"]), node, tv, 1,type);
                    }
                    else
                    {
                        node.Text = drv["NAME"].ToString();
                        node.Tag = drv["CODE"];
                        node.SelectedImageIndex = 1;
                        pNode.Nodes.Add(node);
                        // A row whose CODE equals its PCODE would find itself again as its own
                        // child, so recursion stops there instead of descending without end.
                        if (drv["CODE"].ToString() != drv["PCODE"].ToString())
                        {
                            AddTree(Convert.ToInt32(drv["CODE"]), node, tv, 1,type);
                        }

                    }
                }
            }
        }

        private void uctcbPROJECTBACKGROUND_AfterCollapse(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// When the drop-down closes with a node selected, sets the project department from that
        /// node's direct parent: a parent whose text equals the literal below copies that text, any
        /// other parent or a root node clears the field. With nothing selected the field keeps its
        /// text.
        /// </summary>
        private void uctcbPROJECTBACKGROUND_DropDownClosed(object sender, EventArgs e)
        {
            if (uctcbPROJECTBACKGROUND.SelectedNode != null)
            {
                if (uctcbPROJECTBACKGROUND.SelectedNode.Parent != null)
                {
                    if (uctcbPROJECTBACKGROUND.SelectedNode.Parent.Text == "国防科工局")
                    {
                        txtPROJECTDEPARTMENT.Text = "国防科工局";
                    }
                    else
                    {
                        txtPROJECTDEPARTMENT.Text = "";
                    }
                }
                else
                {
                    txtPROJECTDEPARTMENT.Text = "";
                }
            }
        }
        /// <summary>
        /// Builds the parameters for the attachment insert in SaveAttachments; OLE DB binds them by
        /// position, not by name, so the order FILEPATH, ATTACHMENTTYPE, USERID, PGUID must match
        /// the placeholder order there.
        /// </summary>
        private List<IDataParameter> GetAttachmentsParams(Attachments model)
        {
            OleDbParameter[] parameters = {
					new OleDbParameter("@FILEPATH", OleDbType.VarChar,200),
					new OleDbParameter("@ATTACHMENTTYPE", OleDbType.VarChar,200),
					new OleDbParameter("@USERID", OleDbType.Integer,4),
					new OleDbParameter("@PGUID", OleDbType.Guid)};
            parameters[0].Value = model.FILEPATH;
            parameters[1].Value = model.ATTACHMENTTYPE;
            parameters[2].Value = model.USERID;
            parameters[3].Value = model.PGUID;
            return new List<IDataParameter>(parameters);
        }
        private List<IDataParameter> GetSoftwaresParams(Softwares model)
        {
            OleDbParameter[] parameters = {
					
					new OleDbParameter("@LEGALCODE", OleDbType.VarChar,255),
					new OleDbParameter("@SOFTWARENAME", OleDbType.VarChar,255),
					new OleDbParameter("@SOFTWARENO", OleDbType.VarChar,255),
					new OleDbParameter("@REGISTERDATE", OleDbType.Date),
					new OleDbParameter("@COPYRIGHTOWNER", OleDbType.Integer),
					new OleDbParameter("@DROITTYPE", OleDbType.Integer),
					new OleDbParameter("@REGISTERDEPART", OleDbType.VarChar,255),
					new OleDbParameter("@BACKGROUND", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTDEPARTMENT", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTNAME", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTNO", OleDbType.VarChar,255),	
					new OleDbParameter("@CHECKSTATE", OleDbType.Integer),
					new OleDbParameter("@CREATEDATE", OleDbType.Date),
					new OleDbParameter("@LASTMODIFYDATE", OleDbType.VarChar,255),	
					new OleDbParameter("@PGUID", OleDbType.Guid)};
            
            parameters[0].Value = model.LEGALCODE;
            parameters[1].Value = model.SOFTWARENAME;
            parameters[2].Value = model.SOFTWARENO;
            parameters[3].Value = model.REGISTERDATE;
            parameters[4].Value = model.COPYRIGHTOWNER;
            parameters[5].Value = model.DROITTYPE;
            parameters[6].Value = model.REGISTERDEPART;
            parameters[7].Value = model.BACKGROUND;
            parameters[8].Value = model.PROJECTDEPARTMENT;
            parameters[9].Value = model.PROJECTNAME;
            parameters[10].Value = model.PROJECTNO;
            parameters[11].Value = model.CHECKSTATE;
            parameters[12].Value = model.CREATEDATE;
            parameters[13].Value = model.LASTMODIFYDATE;
            parameters[14].Value = model.PGUID;
            var list = new List<IDataParameter>(parameters);
            if (model.ID>0)
            {
                var parameter = new OleDbParameter("@ID", OleDbType.Integer) { Value = model.ID };
                list.Add(parameter);
            }
            return list;
        }

        private void frmSoftwareEdit_Load(object sender, EventArgs e)
        {
            // The record is shown after the tree is filled, so that its background node is found.
            refreshUC("专利项目背景",uctcbPROJECTBACKGROUND);
            if (objEdit != null)
            {
                SetModel((Softwares)objEdit);
            }
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        private int Add(PatentReport.Model.Softwares model)
        {
            BLLFactory f = new BLLFactory();
            StringBuilder st = new StringBuilder();
            st.Append("insert into [Softwares] (");
            st.Append("SOFTWARENAME,SOFTWARENO,REGISTERDATE,BACKGROUND,LEGALCODE,PROJECTDEPARTMENT,PROJECTNAME,PROJECTNO,CREATEDATE,REGISTERDEPART,PGUID,CHECKSTATE,COPYRIGHTOWNER,DROITTYPE,LASTMODIFYDATE)");
            st.Append(" values (");
            st.Append("@SOFTWARENAME,@SOFTWARENO,@REGISTERDATE,@BACKGROUND,@LEGALCODE,@PROJECTDEPARTMENT,@PROJECTNAME,@PROJECTNO,@CREATEDATE,@REGISTERDEPART,@PGUID,@CHECKSTATE,@COPYRIGHTOWNER,@DROITTYPE,@LASTMODIFYDATE)");
            // The array order matches the column list above one for one, which matters because OLE
            // DB binds these parameters by position.
            OleDbParameter[] parameters = {					
					new OleDbParameter("@SOFTWARENAME", OleDbType.VarChar,255),
					new OleDbParameter("@SOFTWARENO", OleDbType.VarChar,255),
					new OleDbParameter("@REGISTERDATE", OleDbType.Date),
					new OleDbParameter("@BACKGROUND", OleDbType.VarChar,0),
					new OleDbParameter("@LEGALCODE", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTDEPARTMENT", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTNAME", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTNO", OleDbType.VarChar,255),
					new OleDbParameter("@CREATEDATE", OleDbType.Date),	
					new OleDbParameter("@REGISTERDEPART", OleDbType.VarChar,255),
					new OleDbParameter("@PGUID", OleDbType.Guid),
					new OleDbParameter("@CHECKSTATE", OleDbType.Integer,4),	
                    new OleDbParameter("@COPYRIGHTOWNER", OleDbType.VarChar,255),	
					new OleDbParameter("@DROITTYPE", OleDbType.Integer,4),
                    new OleDbParameter("@LASTMODIFYDATE", OleDbType.Date)};
            parameters[0].Value = model.SOFTWARENAME;
            parameters[1].Value = model.SOFTWARENO;
            parameters[2].Value = model.REGISTERDATE;
            parameters[3].Value = model.BACKGROUND;
            parameters[4].Value = model.LEGALCODE;
            parameters[5].Value = model.PROJECTDEPARTMENT;
            parameters[6].Value = model.PROJECTNAME;
            parameters[7].Value = model.PROJECTNO;
            parameters[8].Value = model.CREATEDATE;
            parameters[9].Value = model.REGISTERDEPART;
            parameters[10].Value = model.PGUID;
            parameters[11].Value = model.CHECKSTATE;
            parameters[12].Value = model.COPYRIGHTOWNER;
            parameters[13].Value = model.DROITTYPE;
            parameters[14].Value = model.LASTMODIFYDATE;
            // Returns the count reported by SoftwaresBll.Insert; both callers treat 0 or less as a
            // failed save.
            return f.SoftwaresBll.Insert(st.ToString(), new List<IDataParameter>(parameters));
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        private int Update(PatentReport.Model.Softwares model)
        {
            BLLFactory f = new BLLFactory();
            StringBuilder st = new StringBuilder();
            st.Append("update [Softwares] set ");
            st.Append("SOFTWARENAME=@SOFTWARENAME,");
            st.Append("SOFTWARENO=@SOFTWARENO,");
            st.Append("REGISTERDATE=@REGISTERDATE,");
            st.Append("BACKGROUND=@BACKGROUND,");
            st.Append("LEGALCODE=@LEGALCODE,");
            st.Append("PROJECTDEPARTMENT=@PROJECTDEPARTMENT,");
            st.Append("PROJECTNAME=@PROJECTNAME,");
            st.Append("PROJECTNO=@PROJECTNO,");
            st.Append("CREATEDATE=@CREATEDATE,");
            st.Append("REGISTERDEPART=@REGISTERDEPART,");
            st.Append("PGUID=@PGUID,");
            st.Append("CHECKSTATE=@CHECKSTATE,");
            st.Append("COPYRIGHTOWNER=@COPYRIGHTOWNER,");
            st.Append("DROITTYPE=@DROITTYPE,");
            st.Append("LASTMODIFYDATE=@LASTMODIFYDATE");
           
            st.Append(" where ID=@ID ");
            // Same order as the SET clause, with @ID last to match the WHERE clause; moving any
            // parameter would shift every value after it into the wrong column.
            OleDbParameter[] parameters = {					
					new OleDbParameter("@SOFTWARENAME", OleDbType.VarChar,255),
					new OleDbParameter("@SOFTWARENO", OleDbType.VarChar,255),
					new OleDbParameter("@REGISTERDATE", OleDbType.Date),
					new OleDbParameter("@BACKGROUND", OleDbType.VarChar,0),
					new OleDbParameter("@LEGALCODE", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTDEPARTMENT", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTNAME", OleDbType.VarChar,255),
					new OleDbParameter("@PROJECTNO", OleDbType.VarChar,255),
					new OleDbParameter("@CREATEDATE", OleDbType.Date),	
					new OleDbParameter("@REGISTERDEPART", OleDbType.VarChar,255),
					new OleDbParameter("@PGUID", OleDbType.Guid),
					new OleDbParameter("@CHECKSTATE", OleDbType.Integer,4),	
                    new OleDbParameter("@COPYRIGHTOWNER", OleDbType.VarChar,255),	
					new OleDbParameter("@DROITTYPE", OleDbType.Integer,4),
                    new OleDbParameter("@LASTMODIFYDATE", OleDbType.Date),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
            parameters[0].Value = model.SOFTWARENAME;
            parameters[1].Value = model.SOFTWARENO;
            parameters[2].Value = model.REGISTERDATE;
            parameters[3].Value = model.BACKGROUND;
            parameters[4].Value = model.LEGALCODE;
            parameters[5].Value = model.PROJECTDEPARTMENT;
            parameters[6].Value = model.PROJECTNAME;
            parameters[7].Value = model.PROJECTNO;
            parameters[8].Value = model.CREATEDATE;
            parameters[9].Value = model.REGISTERDEPART;
            parameters[10].Value = model.PGUID;
            parameters[11].Value = model.CHECKSTATE;
            parameters[12].Value = model.COPYRIGHTOWNER;
            parameters[13].Value = model.DROITTYPE;
            parameters[14].Value = model.LASTMODIFYDATE;
            parameters[15].Value = model.ID;
            // The count comes from rows matched by ID, so 0 means no row had that ID, which
            // btn_save_Click reports as a failed save.
            return f.SoftwaresBll.Update(st.ToString(), new List<IDataParameter>(parameters));
        }
        /// <summary>
        /// 保存验证
        /// </summary>
        /// <returns></returns>
        private bool Valid()
        {/* 文本框校验提示  */
            // Clearing first removes markers from an earlier attempt on fields now filled; each
            // check below runs even after a failure, so all missing fields are marked at once.
            errorProvider1.Clear();
            bool result = true;

            if (string.IsNullOrEmpty(txtSOFTWARENAME.Text))
            {
                this.errorProvider1.SetError(this.txtSOFTWARENAME, "请输入软件");
                result = false;
            }

            if (string.IsNullOrEmpty(txtSOFTWARENO.Text))
            {
                this.errorProvider1.SetError(this.txtSOFTWARENO, "请输入登记号");
                result = false;
            }
            if (string.IsNullOrEmpty(txtCOPYRIGHTOWNER.Text))
            {
                this.errorProvider1.SetError(this.txtCOPYRIGHTOWNER, "请输入著作权人");
                result = false;
            }

            if (cboDROITTYPE.SelectedIndex < 0)
            {
                this.errorProvider1.SetError(this.cboDROITTYPE, "请选择权利取得方式");
                result = false;
            }
            if (string.IsNullOrEmpty(txtUNITDEPART.Text))
            {
                this.errorProvider1.SetError(this.txtUNITDEPART, "请输入登记部门");
                result = false;
            }
            if (string.IsNullOrEmpty(uctcbPROJECTBACKGROUND.Text))
            {
                this.errorProvider1.SetError(this.uctcbPROJECTBACKGROUND, "请选择项目背景");
                result = false;
            }

            // Project department, name and number are optional, and the registration date is not
            // checked because the picker always holds a date.
            return result;
        }

        /// <summary>
        /// Passes the saved model to valid.software and shows every returned message in one box,
        /// one per line; returns true only when the list is empty.
        /// </summary>
        private bool Check(Softwares model)
        {/* 文本框校验提示  */
            errorProvider1.Clear();
            bool result = true;
            List<ErrorList> error = valid.software(model);
            if (error.Count > 0)
            {
                result = false;
                string errstr="";
                foreach (var item in error)
                {
                    errstr = errstr + item.err + System.Environment.NewLine;
                }
                MessageBox.Show("审核不通过," + System.Environment.NewLine + errstr);
            }
            return result;
        }
        /// <summary>
        /// 根据GUID显示图片
        /// </summary>
        /// <param name="pguid"></param>
        public void GetPicByGUID(System.Guid pguid)
        {
            BLLFactory f = new BLLFactory();


            var list = f.AttachmentsBll.SelectIn("select * from Attachments where PGUID={" + pguid + "}");
            listView1.View = View.LargeIcon;
            listView1.LargeImageList = imageList1;
            if (list == null)
            {

            }
            else
            {
                var n = 0;
                foreach (var item in list)
                {
                    listView1.Items.Add(Path.GetFileName(item.FILEPATH));
                    listView1.Items[n].Tag = AppDomain.CurrentDomain.BaseDirectory + item.FILEPATH;
                    if (Path.GetExtension(AppDomain.CurrentDomain.BaseDirectory + item.FILEPATH).ToLower()==".pdf")
                    {
                        listView1.Items[n].ImageIndex = 0;
                    } 
                    else if (Path.GetExtension(AppDomain.CurrentDomain.BaseDirectory + item.FILEPATH).ToLower() == ".doc")
                    {
                        listView1.Items[n].ImageIndex = 1;
                    }
                    else if (Path.GetExtension(AppDomain.CurrentDomain.BaseDirectory + item.FILEPATH).ToLower()== ".docx")
                    {
                        listView1.Items[n].ImageIndex = 1;
                    }
                    n++;
                }
            }
          
        }

        /// <summary>
        /// Saves the form as btn_save_Click does, then reviews the saved model and records passed
        /// or failed by PGUID; the button is enabled only by the edit constructor.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            try
            {
                BLLFactory f = new BLLFactory();

                int execResult = 0;
                if (Valid())
                {
                    var info = GetModel();
                    if (btn_save.Text == "修改")
                    {
                        // Here the count is kept rather than checked at once, so the attachments
                        // are written before execResult is examined.
                        execResult = Update(info);
                        SaveAttachments(new Guid(btn_save.Tag.ToString()));
                    }
                    else
                    {
                        var m = f.SoftwaresBll.SelectIn("select * from Softwares where softwareno='" + info.SOFTWARENO.Replace("'", "''") + "'");
                        if (m != null)
                        {
                            MessageBox.Show("已存在登记号为" + info.SOFTWARENO + "的信息");
                            return;
                        }
                        execResult = Add(info);
                        SaveAttachments(info.PGUID);
                    }
                    // Review runs only if the insert or update reported at least one affected row;
                    // otherwise the user is told that the save failed.
                    if (execResult > 0)
                    {
                        if (Check(info))
                        {
                            ChangeCheckState(Enums.CheckState.审核通过, info.PGUID);
                            MessageBox.Show("审核通过");
                        }
                        else
                        {
                            // Check has already shown its messages; the record is marked failed
                            // while its saved data stays in place.
                            ChangeCheckState(Enums.CheckState.审核不通过, info.PGUID);
                        }
                    }
                    else
                    {
                        MessageBox.Show("保存失败");
                    }
                }
                else { return; }
            }
            catch (Exception ex)
            {
                MessageBox.Show("审核失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Sets CHECKSTATE by PGUID rather than ID, so it also works right after an insert, when
        /// the form does not know the new row's ID.
        /// </summary>
        private void ChangeCheckState(Enums.CheckState checkstate, Guid guid)
        {
            BLLFactory f = new BLLFactory();
            // The enum is written into the statement as its integer value.
            var sql = "update [Softwares] set CHECKSTATE="+(int)checkstate+" where pguid={" + guid + "}";
            f.SoftwaresBll.Update(sql); 
        }

        /// <summary>
        /// Removes the selected items from the list after the user confirms; with nothing selected
        /// it only shows a prompt.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择删除项");
            }
            else
            {
                if (DialogResult.OK == MessageBox.Show("是否确认删除？", "提示", MessageBoxButtons.OKCancel))
                {
                    foreach (ListViewItem item in listView1.SelectedItems)
                    {
                        // Removal affects only the list; the attachment rows and files follow on
                        // the next save, when SaveAttachments rebuilds them from the list.
                        this.listView1.Items.RemoveAt(item.Index);
                    }

                }
            }
           
        }
    }
}
