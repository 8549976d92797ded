/*
 * Lets a user enter or edit one trademark record, attach logo images to it, save it and check it.
 * The parameterless constructor opens an empty form for a new record. The constructor taking an
 * object fills the controls from an existing Trademarks model, sets the save button text to "修改"
 * and enables checking; that button text is what later chooses between insert and update. GetModel
 * turns the controls into a model, Add or Update writes it with positional OleDb parameters, and
 * SaveAttachments replaces the record's attachment rows and image folder, both keyed by the
 * record's PGUID. ChangeCheckState then sets the check status. The imgList field holds the full
 * paths of the listed images in the same order as listView1 and imageList1, and each image handler
 * rebuilds both controls from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PatentReport.BLL;
using PatentReport.Model;
using PatentReport.Utility;
using static PatentReport.Utility.Enums;
using PatentReport.XML;
using Attachments = PatentReport.Model.Attachments;
using Trademarks = PatentReport.Model.Trademarks;
using CheckState = PatentReport.Utility.Enums.CheckState;
using Organizationals = PatentReport.Model.Organizationals;

namespace PatentReport.Main
{
    /// <summary>
    /// 注册商标登记页面
    /// </summary>
    public partial class frmTrademarkEdit : Form
    {
        #region 构造函数

        /// <summary>
        /// Opens the form for a new record. The save button keeps its designer text, so GetModel
        /// and both click handlers take the insert path.
        /// </summary>
        public frmTrademarkEdit()
        {
            InitializeComponent();
            // Fills the trademark type drop-down from the dictionary entries of that type.
            // GetModel parses SelectedValue with Int32.Parse, so these entries need numeric
            // values.
            pub.InitializeStateName(DicType.商标类型, this.cboTRADEMARKTYPE);
        }

        /// <summary>
        /// Opens the form on an existing record. obj must be a Trademarks instance, because
        /// SetModel and GetModel both cast it.
        /// </summary>
        public frmTrademarkEdit(object obj)
        {
            InitializeComponent();
            pub.InitializeStateName(DicType.商标类型, this.cboTRADEMARKTYPE);
            // Kept so that GetModel can copy the stored ID, LEGALCODE and CREATEDATE into the
            // model it builds.
            objEdit = obj;
            // This text is the edit-mode flag that GetModel, btn_save_Click and btnCheck_Click
            // compare against. With it, those methods update the record instead of inserting it.
            btn_save.Text = "修改";
            // Besides filling the controls, SetModel stores the record's PGUID in btn_save.Tag and
            // loads its attached images into the list.
            SetModel((Trademarks)obj);
            // Only this constructor enables checking; a new-record form keeps the designer's
            // disabled state until it is reopened on a saved record.
            btnCheck.Enabled = true;
        }

        #endregion

        #region 私有变量

        /// <summary>
        /// Backing field for AttachmentsBll, left null until first read.
        /// </summary>
        private PatentReport.BLL.Attachments _AttachmentsBll = null;

        /// <summary>
        /// Creates the attachments business object on the first get and returns that same instance
        /// afterwards. GetPicByGUID reads attachment rows through it.
        /// </summary>
        public PatentReport.BLL.Attachments AttachmentsBll
        {
            get
            {
                if (this._AttachmentsBll == null)
                {
                    this._AttachmentsBll = new PatentReport.BLL.Attachments();
                }
                return this._AttachmentsBll;
            }
        }

        /// <summary>
        /// Backing field for TrademarksBll, left null until first read.
        /// </summary>
        private PatentReport.BLL.Trademarks _TrademarksBll = null;

        /// <summary>
        /// Creates the trademarks business object on the first get and returns that same instance
        /// on every later get.
        /// </summary>
        public PatentReport.BLL.Trademarks TrademarksBll
        {
            get
            {
                if (this._TrademarksBll == null)
                {
                    this._TrademarksBll = new PatentReport.BLL.Trademarks();
                }
                return this._TrademarksBll;
            }
        }

        /// <summary>
        /// The record passed to the edit constructor, or null for a new record.
        /// </summary>
        private object objEdit = null;
        /// <summary>
        /// Public so the caller can set an Organizationals instance before saving. When it is set,
        /// GetModel takes LEGALCODE from it instead of from the current organization.
        /// </summary>
        public object objUnit = null;


        /// <summary>
        /// Full paths of the listed images. Entry i matches listView1 item i and imageList1 image
        /// i, and btnDelete_Click removes entries by that shared index.
        /// </summary>
        private List<string> imgList = new List<string>();
        #endregion

        #region Model

        /// <summary>
        /// 获取Model
        /// </summary>
        private Trademarks GetModel()
        {
            // Each call builds a fresh model from the controls. Nothing is cached between saves.
            Trademarks tm = new Trademarks();
            tm.TRADEMARKNAME = this.txtTRADEMARKNAME.Text;
            tm.TRADEMARKNO = this.txtTRADEMARKNO.Text;
            // The date is parsed from the picker's displayed text, so only the date part shown in
            // the picker's format is kept. The time comes out as midnight.
            tm.REGISTERDATE = DateTime.Parse(this.dtpTRADEMARKDATE.Text);
            // With no type selected, REGISTERTYPE keeps the model's default value.
            if (this.cboTRADEMARKTYPE.SelectedIndex >= 0)
            {
                tm.REGISTERTYPE = Int32.Parse(this.cboTRADEMARKTYPE.SelectedValue.ToString());
            }

            tm.WELLKNOWTRADEMARK = this.cboxISFAMOUS1.Checked ? 1 : 0;
            // While this picker is unchecked, its custom format shows a single space, which
            // DateTime.Parse cannot read. The date is therefore parsed only when the picker is
            // checked; otherwise the model's default date is kept.
            if (this.dtpCADATE1.Checked)
            {
                tm.WELLKNOWTRADEMARKDATE = DateTime.Parse(this.dtpCADATE1.Text);
            }
            // The organ text is saved even when the checkbox is off. Unticking only disables the
            // box and does not clear it.
            tm.WELLKNOWTRADEMARKORGAN = txtCACOMPANY1.Text;

            tm.FAMOUSTRADEMARK = this.cboxISFAMOUS2.Checked ? 1 : 0;
            if (this.dtpCADATE2.Checked)
            {
                tm.FAMOUSTRADEMARKDATE = DateTime.Parse(this.dtpCADATE2.Text);
            }
            tm.FAMOUSTRADEMARKORGAN = this.txtCACOMPANY2.Text;

            tm.APPLICANT = this.txtAPPLICANT.Text;
            // These two pickers have no check box, so they always hold a date, and both are parsed
            // on every save.
            tm.VALIDITYPERIOD = DateTime.Parse(this.dtpVALIDITYPERIOD.Text);
            tm.EXTENDVALIDITYPERIOD = DateTime.Parse(this.dtpEXTENDVALIDITYPERIOD.Text);
            tm.IPCS = this.txtSORTCODE.Text;
            tm.REGISTERUNIT = this.txtUNITNAME.Text;
            // An organization set by the caller takes precedence. Otherwise the record belongs to
            // the organization currently in use.
            if (objUnit != null)
            {
                Organizationals org = (Organizationals)objUnit;
                tm.LEGALCODE = org.LEGALCODE;
            }
            else
            {
                tm.LEGALCODE = pub.CurrentOrganizationals.LEGALCODE;
            }
            tm.PGUID = Guid.NewGuid();
            tm.CREATEDATE = DateTime.Now;
            // Every save starts the record as unchecked. btnCheck_Click later sets pass or fail
            // through ChangeCheckState.
            tm.CHECKSTATE = (int)CheckState.未审核;
            // The save button's text doubles as the edit-mode flag. The edit constructor sets it,
            // and btn_save_Click and btnCheck_Click test the same string. In edit mode the fresh
            // GUID, LEGALCODE and CREATEDATE chosen above are replaced by the stored ones, so
            // attachments and check state stay tied to the existing record and it keeps its
            // creation date.
            if (btn_save.Text == "修改")
            {
                tm.ID = ((Trademarks)objEdit).ID;
                // Tag holds the PGUID stored by SetModel. Converting it to a string and back gives
                // the same Guid.
                tm.PGUID = new Guid(btn_save.Tag.ToString());
                tm.LEGALCODE = ((Trademarks)objEdit).LEGALCODE;
                tm.CREATEDATE = ((Trademarks)objEdit).CREATEDATE;
            }
            return tm;
        }

        /// <summary>
        /// 绑定Model
        /// </summary>
        private void SetModel(Trademarks model)
        {
            this.txtTRADEMARKNAME.Text = model.TRADEMARKNAME;
            this.txtTRADEMARKNO.Text = model.TRADEMARKNO;

            // A stored date in the year 1899 is treated as no date. In that case the picker keeps
            // its default value, today's date for a new picker.
            if (model.REGISTERDATE.Year != 1899)
            {
                this.dtpTRADEMARKDATE.Value = model.REGISTERDATE;
            }
            // The type is selected by its dictionary display name, looked up from the stored
            // numeric id.
            this.cboTRADEMARKTYPE.Text = pub.GetDictNamebyId(model.REGISTERTYPE.ToString());

            // Setting Checked raises cboxISFAMOUS1_CheckedChanged, which enables the matching date
            // picker and organ box when the box is ticked.
            if (model.WELLKNOWTRADEMARK == 1)
            {
                this.cboxISFAMOUS1.Checked = true;
            }
            else
            {
                this.cboxISFAMOUS1.Checked = false;
            }
            // The picker is checked before its value is set, so ValueChanged sees Checked as true
            // and swaps the blank format for the long date.
            if (model.WELLKNOWTRADEMARKDATE.Year != 1899)
            {
                dtpCADATE1.Checked = true;
                this.dtpCADATE1.Value = model.WELLKNOWTRADEMARKDATE;
            }
            this.txtCACOMPANY1.Text = model.WELLKNOWTRADEMARKORGAN;

            if (model.FAMOUSTRADEMARK == 1)
            {
                this.cboxISFAMOUS2.Checked = true;
            }
            else
            {
                this.cboxISFAMOUS2.Checked = false;
            }
            if (model.FAMOUSTRADEMARKDATE.Year != 1899)
            {
                dtpCADATE2.Checked = true;
                this.dtpCADATE2.Value = model.FAMOUSTRADEMARKDATE;
            }
            this.txtCACOMPANY2.Text = model.FAMOUSTRADEMARKORGAN;
            this.txtAPPLICANT.Text = model.APPLICANT;
            if (model.VALIDITYPERIOD.Year != 1899)
            {
                this.dtpVALIDITYPERIOD.Value = model.VALIDITYPERIOD;
            }
            if (model.EXTENDVALIDITYPERIOD.Year != 1899)
            {
                this.dtpEXTENDVALIDITYPERIOD.Value = model.EXTENDVALIDITYPERIOD;
            }
            this.txtSORTCODE.Text = model.IPCS;
            this.txtUNITNAME.Text = model.REGISTERUNIT;

            // Save and check later read the PGUID back from this tag, so edits keep the same key
            // for attachments and check state.
            btn_save.Tag = model.PGUID;
            // Loads the stored images into the list and into imgList, so they are kept unless the
            // user deletes them before saving.
            GetPicByGUID(model.PGUID);
        }

        #endregion

        #region 界面事件

        /// <summary>
        ///关闭
        /// </summary>
        private void btn_clear_Click(object sender, EventArgs e)
        {
            // The designer also makes this the form's CancelButton with DialogResult Cancel, so
            // pressing Esc closes the form the same way.
            this.Close();
        }

        /// <summary>
        ///保存
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            try
            {
                //验证
                BLLFactory factory = new BLLFactory();
                // When a required field is empty, Valid marks it with an error icon and nothing is
                // written.
                if (Valid())
                {
                    Trademarks tm = GetModel();
                    if (btn_save.Text == "修改")
                    {
                        // Update returns the affected row count, so zero means no row matched the
                        // stored ID. In that case the attachments and check state are left alone.
                        if (Update(tm) <= 0)
                        {
                            MessageBox.Show("保存失败");
                            return;
                        }

                        // Attachments are replaced only after the record update succeeds, and they
                        // stay under the record's existing PGUID.
                        SaveAttachments(new Guid(btn_save.Tag.ToString()));

                        MessageBox.Show("修改成功");
                    }
                    else
                    {
                        // Duplicate registration numbers are refused only when inserting. Single
                        // quotes are doubled, so a number such as A'1 stays one SQL literal. A
                        // non-null result from SelectIn is taken to mean a row with this number
                        // already exists.
                        if (factory.TrademarksBll.SelectIn("select * from trademarks where trademarkno='" + (tm.TRADEMARKNO ?? "").Replace("'", "''") + "'") != null)
                        {
                            MessageBox.Show("已存在注册号为" + tm.TRADEMARKNO + "的信息");
                            return;
                        }
                        if (Add(tm) <= 0)
                        {
                            MessageBox.Show("保存失败");
                            return;
                        }

                        // A new record's images are filed under the PGUID that GetModel just
                        // generated.
                        SaveAttachments(tm.PGUID);

                        MessageBox.Show("保存成功");
                        // Tells the caller a record was added. When the form was shown with
                        // ShowDialog, this also closes it; the edit path leaves the form open.
                        this.DialogResult = DialogResult.OK;
                    }

                    // Both paths set the state back to unchecked by PGUID, so saving an edit
                    // clears any earlier pass or fail result.
                    ChangeCheckState(CheckState.未审核, tm.PGUID);
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception from parsing, the database or file copying ends up here. Steps
                // that already finished, such as the row insert, are not undone.
                MessageBox.Show("保存失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 数据验证
        /// </summary>
        private bool Valid()
        {
            // Icons from an earlier attempt are cleared first, so fields the user has since filled
            // lose their marks.
            this.errorProvider1.Clear();
            bool passed = true;

            // All four fields are tested instead of stopping at the first gap, so every missing
            // field is marked at once. Text made only of spaces passes this test.
            if (string.IsNullOrEmpty(this.txtTRADEMARKNAME.Text))
            {
                this.errorProvider1.SetError(this.txtTRADEMARKNAME, "请输入商标名称");
                passed = false;
            }
            if (string.IsNullOrEmpty(this.txtTRADEMARKNO.Text))
            {
                this.errorProvider1.SetError(this.txtTRADEMARKNO, "请输入注册号");
                passed = false;
            }
            if (string.IsNullOrEmpty(this.txtAPPLICANT.Text))
            {
                this.errorProvider1.SetError(this.txtAPPLICANT, "请输入申请人");
                passed = false;
            }
            if (string.IsNullOrEmpty(this.txtUNITNAME.Text))
            {
                this.errorProvider1.SetError(this.txtUNITNAME, "请输入注册单位");
                passed = false;
            }
            return passed;
        }

        /// <summary>
        /// 审核
        /// </summary>
        private bool Check(Trademarks model)
        {
            bool passed = true;
            // The rules live in valid.trademark. An empty list passes with no message, and each
            // returned entry's err text becomes one line of the rejection message.
            List<ErrorList> list = valid.trademark(model);
            if (list.Count > 0)
            {
                passed = false;
                string errStr = "";
                foreach (ErrorList err in list)
                {
                    errStr += err.err + System.Environment.NewLine;
                }
                MessageBox.Show("审核不通过," + System.Environment.NewLine + errStr);
            }
            return passed;
        }


        /// <summary>
        ///驰名商标CHECK状态改变事件
        /// </summary>
        private void cboxISFAMOUS1_CheckedChanged(object sender, EventArgs e)
        {
            // The date picker and organ box are usable only while the box is ticked. Unticking
            // disables them without clearing their values.
            if (this.cboxISFAMOUS1.Checked)
            {
                this.dtpCADATE1.Enabled = true;
                this.txtCACOMPANY1.Enabled = true;
            }
            else
            {
                this.dtpCADATE1.Enabled = false;
                this.txtCACOMPANY1.Enabled = false;
            }
        }

        /// <summary>
        ///著名商标CHECK状态改变事件
        /// </summary>
        private void cboxISFAMOUS2_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for the second category: its date picker and organ box follow this
            // checkbox.
            if (this.cboxISFAMOUS2.Checked)
            {
                this.dtpCADATE2.Enabled = true;
                this.txtCACOMPANY2.Enabled = true;
            }
            else
            {
                this.dtpCADATE2.Enabled = false;
                this.txtCACOMPANY2.Enabled = false;
            }
        }
        /// <summary>
        /// 添加图片
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // Several images can be picked at once. Each new path is added to imgList before
                // the list is rebuilt.
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                //设置文件类型  
                openFileDialog1.Multiselect = true;
                openFileDialog1.Title = "选择商标";
                openFileDialog1.Filter = "图片文件(*.jpg;*.jpeg;*.png)|*.jpg;*.jpeg;*.png";
                // Thumbnails are 120 by 120 pixels. The list uses imageList1 as its
                // LargeImageList, so LargeIcon view is needed to show them.
                imageList1.ImageSize = new Size(120, 120);
                listView1.View = View.LargeIcon;
                //判断是否选择图片  
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string[] fileNames= openFileDialog1.FileNames;
                    for (int i = 0; i < fileNames.Length; i++)
                    {
                        // A typed file name can get past the dialog filter, so the extension is
                        // checked again here. Paths already listed are skipped, and so is a file
                        // that does not read as an image, which would stop the rebuild below.
                        string ext = Path.GetExtension(fileNames[i]).ToLower();
                        string filename = Path.GetFileName(fileNames[i]);
                        if (ext == ".jpg" || ext == ".jpeg" || ext == ".png")
                        {
                            if (!imgList.Contains(fileNames[i]))
                            {
                                try
                                {
                                    Image.FromStream(new MemoryStream(File.ReadAllBytes(fileNames[i]))).Dispose();
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show("无法读取图片：" + filename);
                                    continue;
                                }
                                // Only a path that is new, has an allowed extension and decodes as
                                // an image reaches imgList.
                                imgList.Add(fileNames[i]);
                            }
                        }
                    }
                    // Both controls are cleared and refilled from imgList, so item i, image i and
                    // imgList[i] stay aligned. For example, with two stored images and one new
                    // pick, indexes 0 to 2 are rebuilt in that order.
                    listView1.Items.Clear();
                    imageList1.Images.Clear();
                    for (int i = 0; i < imgList.Count; i++)
                    {
                        // The file is read fully into memory and closed before the image is built,
                        // so the listed file is not held open by the form.
                        FileStream stream = new FileStream(imgList[i], FileMode.Open);
                        byte[] imgBytesIn = new byte[stream.Length];
                        stream.Read(imgBytesIn, 0, imgBytesIn.Length);
                        stream.Close();
                        MemoryStream ms = new MemoryStream(imgBytesIn);
                        imageList1.Images.Add(Image.FromStream(ms));
                        ms.Dispose();
                        listView1.Items.Add(Path.GetFileName(imgList[i]), i);
                        listView1.Items[i].Tag = imgList[i];
                        listView1.Items[i].ImageIndex = i;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while rebuilding leaves the list with only the items added before the
                // failing file.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 双击查看大图
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Tag holds the image's full path, and Process.Start opens it with the program
                // associated with that file type. When nothing is selected, SelectedItems[0]
                // throws, the exception is swallowed, and the double-click does nothing.
                string imgurl = listView1.SelectedItems[0].Tag.ToString();
                System.Diagnostics.Process.Start(imgurl);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 上传附件
        /// </summary>
        public void SaveAttachments(Guid guid)
        {
            // Makes the record's attachments match exactly the items now listed. Each file is
            // first copied into a staging folder under tempfile, and only then is the record's
            // Trademarks folder replaced. Staging is needed because, in edit mode, listed Tag
            // paths point into that same Trademarks folder, which is deleted before the move.
            BLLFactory factory = new BLLFactory();

            // A leftover staging folder for this record is removed, so only the files copied in
            // this call get moved.
            if (Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "tempfile\\" + guid))
            {
                Directory.Delete(AppDomain.CurrentDomain.BaseDirectory + "tempfile\\" + guid, true);
            }
            // All attachment rows for this PGUID are deleted before the listed files are inserted
            // again. A save therefore also drops rows for images the user removed.
            factory.SoftwaresBll.Delete("delete from Attachments where pguid={" + guid + "}");
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "tempfile\\" + guid);
            foreach (ListViewItem li in listView1.Items)
            {
                // Tag is the full source path, either a picked file or a file in the record's
                // current Trademarks folder.
                string sourceFile = li.Tag.ToString();
                string filename = Path.GetFileName(sourceFile);
                string ext = Path.GetExtension(sourceFile);
                string tempfilepath = AppDomain.CurrentDomain.BaseDirectory + "tempfile\\" + guid + "\\" + filename;
                // File.Copy does not overwrite, so a listed image whose file name is already taken
                // (the same name from another folder) is copied under a numbered name, logo(1).png.
                for (int n = 1; File.Exists(tempfilepath); n++)
                {
                    filename = Path.GetFileNameWithoutExtension(sourceFile) + "(" + n + ")" + ext;
                    tempfilepath = AppDomain.CurrentDomain.BaseDirectory + "tempfile\\" + guid + "\\" + filename;
                }
                // Copying from the source path means the original picked file stays where it was.
                File.Copy(sourceFile, tempfilepath);
                Attachments file = new Attachments();
                file.USERID = pub.CurrentUser.ID;
                // The stored path is relative to the application base directory and names the
                // final folder, not the staging one. GetPicByGUID adds the base directory back
                // when loading.
                file.FILEPATH = @"Trademarks\" + guid + @"\" + filename;
                // The attachment type is the file name with the extension text removed, so
                // logo(1).png gives logo(1). Every occurrence of that text is removed, so
                // a.png.png gives a.
                file.ATTACHMENTTYPE = filename.Replace(ext, "");
                file.PGUID = guid;
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into Attachments(");
                strSql.Append("FILEPATH,ATTACHMENTTYPE,USERID,PGUID)");
                strSql.Append(" values (");
                strSql.Append("@FILEPATH,@ATTACHMENTTYPE,@USERID,@PGUID)");
                factory.AttachmentsBll.Insert(strSql.ToString(), this.GetAttachmentsParams(file));
            }
            // The old image folder is removed before the staging folder is handed to pub.MoveDir
            // with the final path as its target.
            if (Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "Trademarks\\" + guid))
            {
                Directory.Delete(AppDomain.CurrentDomain.BaseDirectory + "Trademarks\\" + guid, true);
            }
            pub.MoveDir(AppDomain.CurrentDomain.BaseDirectory + "tempfile\\" + guid, AppDomain.CurrentDomain.BaseDirectory + "Trademarks\\" + guid);
        }

        /// <summary>
        /// 根据guid得到图片信息
        /// </summary>
        public void GetPicByGUID(Guid pguid)
        {

            // Attachment rows are matched by the record's PGUID written in braces. A null result
            // leaves the list empty.
            IList<Attachments> modelList = AttachmentsBll.SelectIn("select * from Attachments where PGUID={" + pguid + "}");
            listView1.View = View.LargeIcon;
            if (modelList == null)
            {
                return;
            }
            else
            {
                // i counts only images that loaded. A missing or unreadable file is skipped in the
                // catch, so item indexes and image indexes still match.
                int i = 0;
                foreach (Attachments model in modelList)
                {
                    try
                    {
                        FileStream stream = new FileStream(AppDomain.CurrentDomain.BaseDirectory + model.FILEPATH, FileMode.Open);
                        byte[] imgBytesIn = new byte[stream.Length];
                        stream.Read(imgBytesIn, 0, imgBytesIn.Length);
                        stream.Close();
                        MemoryStream ms = new MemoryStream(imgBytesIn);
                        imageList1.Images.Add(Image.FromStream(ms));
                        ms.Dispose();
                        // The item is added without an image, and the next two lines give it its
                        // full path and image index i.
                        listView1.Items.Add(Path.GetFileName(model.FILEPATH));
                        listView1.Items[i].Tag = AppDomain.CurrentDomain.BaseDirectory + model.FILEPATH;
                        listView1.Items[i].ImageIndex = i;
                        // Stored paths also go into imgList, so later uploads and deletes rebuild
                        // the list with them and the duplicate test covers them.
                        imgList.Add(AppDomain.CurrentDomain.BaseDirectory + model.FILEPATH);
                        i++;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// OleDb binds parameters by position, not by name. The order here must match the column
        /// list of the insert built in SaveAttachments.
        /// </summary>
        private List<IDataParameter> GetAttachmentsParams(Attachments model)
        {
            OleDbParameter[] param = new OleDbParameter[]{
					new OleDbParameter("@FILEPATH",OleDbType.VarChar,200),
					new OleDbParameter("@ATTACHMENTTYPE",OleDbType.VarChar,200),
					new OleDbParameter("@USERID",OleDbType.Integer,4),
					new OleDbParameter("@PGUID",OleDbType.Guid)};
            param[0].Value = model.FILEPATH;
            param[1].Value = model.ATTACHMENTTYPE;
            param[2].Value = model.USERID;
            param[3].Value = model.PGUID;
            return new List<IDataParameter>(param);
        }

        /// <summary>
        /// Inserts the record with 20 positional parameters in the same order as the 20 columns in
        /// the statement. It returns what Insert returns, and callers treat zero or less as
        /// failure.
        /// </summary>
        public int Add(Trademarks model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into [Trademarks] (");
            strSql.Append("TRADEMARKNAME,TRADEMARKNO,REGISTERDATE,REGISTERTYPE,WELLKNOWTRADEMARK,WELLKNOWTRADEMARKDATE,WELLKNOWTRADEMARKORGAN,FAMOUSTRADEMARK,FAMOUSTRADEMARKDATE,FAMOUSTRADEMARKORGAN,APPLICANT,VALIDITYPERIOD,EXTENDVALIDITYPERIOD,IPCS,REGISTERUNIT,CREATEDATE,LEGALCODE,PGUID,LASTMODIFYDATE,CHECKSTATE)");
            strSql.Append(" values (");
            strSql.Append("@TRADEMARKNAME,@TRADEMARKNO,@REGISTERDATE,@REGISTERTYPE,@WELLKNOWTRADEMARK,@WELLKNOWTRADEMARKDATE,@WELLKNOWTRADEMARKORGAN,@FAMOUSTRADEMARK,@FAMOUSTRADEMARKDATE,@FAMOUSTRADEMARKORGAN,@APPLICANT,@VALIDITYPERIOD,@EXTENDVALIDITYPERIOD,@IPCS,@REGISTERUNIT,@CREATEDATE,@LEGALCODE,@PGUID,@LASTMODIFYDATE,@CHECKSTATE)");
            OleDbParameter[] param = new OleDbParameter[]{
					new OleDbParameter("@TRADEMARKNAME",OleDbType.VarChar,255),
					new OleDbParameter("@TRADEMARKNO",OleDbType.VarChar,255),
					new OleDbParameter("@REGISTERDATE",OleDbType.Date),
					new OleDbParameter("@REGISTERTYPE",OleDbType.Integer,4),
					new OleDbParameter("@WELLKNOWTRADEMARK",OleDbType.Integer,4),
					new OleDbParameter("@WELLKNOWTRADEMARKDATE",OleDbType.Date),
					new OleDbParameter("@WELLKNOWTRADEMARKORGAN",OleDbType.VarChar,255),
					new OleDbParameter("@FAMOUSTRADEMARK",OleDbType.Integer,4),
					new OleDbParameter("@FAMOUSTRADEMARKDATE",OleDbType.Date),
					new OleDbParameter("@FAMOUSTRADEMARKORGAN",OleDbType.VarChar,255),
					new OleDbParameter("@APPLICANT",OleDbType.VarChar,255),
					new OleDbParameter("@VALIDITYPERIOD",OleDbType.Date),
					new OleDbParameter("@EXTENDVALIDITYPERIOD",OleDbType.Date),
					new OleDbParameter("@IPCS",OleDbType.VarChar,255),
					new OleDbParameter("@REGISTERUNIT",OleDbType.VarChar,255),
					new OleDbParameter("@CREATEDATE",OleDbType.Date),
					new OleDbParameter("@LEGALCODE",OleDbType.VarChar,255),
					new OleDbParameter("@PGUID",OleDbType.Guid),new OleDbParameter("@LASTMODIFYDATE",OleDbType.Date),new OleDbParameter("@CHECKSTATE",OleDbType.Integer,4)};
            param[0].Value = model.TRADEMARKNAME;
            param[1].Value = model.TRADEMARKNO;
            param[2].Value = model.REGISTERDATE;
            param[3].Value = model.REGISTERTYPE;
            param[4].Value = model.WELLKNOWTRADEMARK;
            param[5].Value = model.WELLKNOWTRADEMARKDATE;
            param[6].Value = model.WELLKNOWTRADEMARKORGAN;
            param[7].Value = model.FAMOUSTRADEMARK;
            param[8].Value = model.FAMOUSTRADEMARKDATE;
            param[9].Value = model.FAMOUSTRADEMARKORGAN;
            param[10].Value = model.APPLICANT;
            param[11].Value = model.VALIDITYPERIOD;
            param[12].Value = model.EXTENDVALIDITYPERIOD;
            param[13].Value = model.IPCS;
            param[14].Value = model.REGISTERUNIT;
            param[15].Value = model.CREATEDATE;
            param[16].Value = model.LEGALCODE;
            param[17].Value = model.PGUID;
            param[18].Value = model.LASTMODIFYDATE;
            param[19].Value = model.CHECKSTATE;
            BLLFactory factory = new BLLFactory();
            return factory.TrademarksBll.Insert(strSql.ToString(), new List<IDataParameter>(param));
        }

        public int Update(Trademarks model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update [Trademarks] set ");
            strSql.Append("TRADEMARKNAME=@TRADEMARKNAME,");
            strSql.Append("TRADEMARKNO=@TRADEMARKNO,");
            strSql.Append("REGISTERDATE=@REGISTERDATE,");
            strSql.Append("REGISTERTYPE=@REGISTERTYPE,");
            strSql.Append("WELLKNOWTRADEMARK=@WELLKNOWTRADEMARK,");
            strSql.Append("WELLKNOWTRADEMARKDATE=@WELLKNOWTRADEMARKDATE,");
            strSql.Append("WELLKNOWTRADEMARKORGAN=@WELLKNOWTRADEMARKORGAN,");
            strSql.Append("FAMOUSTRADEMARK=@FAMOUSTRADEMARK,");
            strSql.Append("FAMOUSTRADEMARKDATE=@FAMOUSTRADEMARKDATE,");
            strSql.Append("FAMOUSTRADEMARKORGAN=@FAMOUSTRADEMARKORGAN,");
            strSql.Append("APPLICANT=@APPLICANT,");
            strSql.Append("VALIDITYPERIOD=@VALIDITYPERIOD,");
            strSql.Append("EXTENDVALIDITYPERIOD=@EXTENDVALIDITYPERIOD,");
            strSql.Append("IPCS=@IPCS,");
            strSql.Append("REGISTERUNIT=@REGISTERUNIT,");
            strSql.Append("CREATEDATE=@CREATEDATE,");
            strSql.Append("LEGALCODE=@LEGALCODE,");
            strSql.Append("PGUID=@PGUID,");
            strSql.Append("LASTMODIFYDATE=@LASTMODIFYDATE,");
            strSql.Append("CHECKSTATE=@CHECKSTATE");
            strSql.Append(" where ID=@ID ");
            OleDbParameter[] param = new OleDbParameter[]{
					new OleDbParameter("@TRADEMARKNAME",OleDbType.VarChar,255),
					new OleDbParameter("@TRADEMARKNO",OleDbType.VarChar,255),
					new OleDbParameter("@REGISTERDATE",OleDbType.Date),
					new OleDbParameter("@REGISTERTYPE",OleDbType.Integer,4),
					new OleDbParameter("@WELLKNOWTRADEMARK",OleDbType.Integer,4),
					new OleDbParameter("@WELLKNOWTRADEMARKDATE",OleDbType.Date),
					new OleDbParameter("@WELLKNOWTRADEMARKORGAN",OleDbType.VarChar,255),
					new OleDbParameter("@FAMOUSTRADEMARK",OleDbType.Integer,4),
					new OleDbParameter("@FAMOUSTRADEMARKDATE",OleDbType.Date),
					new OleDbParameter("@FAMOUSTRADEMARKORGAN",OleDbType.VarChar,255),
					new OleDbParameter("@APPLICANT",OleDbType.VarChar,255),
					new OleDbParameter("@VALIDITYPERIOD",OleDbType.Date),
					new OleDbParameter("@EXTENDVALIDITYPERIOD",OleDbType.Date),
					new OleDbParameter("@IPCS",OleDbType.VarChar,255),
					new OleDbParameter("@REGISTERUNIT",OleDbType.VarChar,255),
					new OleDbParameter("@CREATEDATE",OleDbType.Date),
					new OleDbParameter("@LEGALCODE",OleDbType.VarChar,255),
					new OleDbParameter("@PGUID",OleDbType.Guid),new OleDbParameter("@LASTMODIFYDATE",OleDbType.Date),new OleDbParameter("@CHECKSTATE",OleDbType.Integer,4),new OleDbParameter("@ID",OleDbType.Integer,4)};
            param[0].Value = model.TRADEMARKNAME;
            param[1].Value = model.TRADEMARKNO;
            param[2].Value = model.REGISTERDATE;
            param[3].Value = model.REGISTERTYPE;
            param[4].Value = model.WELLKNOWTRADEMARK;
            param[5].Value = model.WELLKNOWTRADEMARKDATE;
            param[6].Value = model.WELLKNOWTRADEMARKORGAN;
            param[7].Value = model.FAMOUSTRADEMARK;
            param[8].Value = model.FAMOUSTRADEMARKDATE;
            param[9].Value = model.FAMOUSTRADEMARKORGAN;
            param[10].Value = model.APPLICANT;
            param[11].Value = model.VALIDITYPERIOD;
            param[12].Value = model.EXTENDVALIDITYPERIOD;
            param[13].Value = model.IPCS;
            param[14].Value = model.REGISTERUNIT;
            param[15].Value = model.CREATEDATE;
            param[16].Value = model.LEGALCODE;
            param[17].Value = model.PGUID;
            param[18].Value = model.LASTMODIFYDATE;
            param[19].Value = model.CHECKSTATE;
            param[20].Value = model.ID;
            BLLFactory factory = new BLLFactory();
            return factory.TrademarksBll.Update(strSql.ToString(), new List<IDataParameter>(param));
        }

        /// <summary>
        /// Saves the form first, using the same update or insert path as the save button, and only
        /// then checks the saved model.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            try
            {
                if (Valid())
                {

                    int i = 0;
                    Trademarks tm = GetModel();
                    if (btn_save.Text == "修改")
                    {
                        i = Update(tm);
                        SaveAttachments(new Guid(btn_save.Tag.ToString()));
                    }
                    else
                    {
                        i = Add(tm);
                        SaveAttachments(tm.PGUID);

                    }
                    // i is the affected row count, so nothing is checked when the save changed no
                    // row, and the user is told that the save failed.
                    if (i > 0)
                    {
                        // The model checked is the one just written, so the result describes what
                        // is stored. A failed check shows the rule messages and marks the record
                        // as failed.
                        if (Check(tm))
                        {
                            ChangeCheckState(CheckState.审核通过, tm.PGUID);
                            MessageBox.Show("审核通过");
                        }
                        else
                        {
                            ChangeCheckState(CheckState.审核不通过, tm.PGUID);
                        }
                    }
                    else
                    {
                        MessageBox.Show("保存失败");
                    }
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("审核失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 修改审核状态
        /// </summary>
        private void ChangeCheckState(CheckState checkstate, Guid guid)
        {
            // The record is matched by PGUID instead of ID. That lets this run straight after Add,
            // when the new row's ID is not in the model.
            BLLFactory fact = new BLLFactory();
            string strSql = "update [Trademarks] set CHECKSTATE=" + (int)checkstate + " where pguid={" + guid + "}";

            fact.TrademarksBll.Update(strSql);
        }

        private void dtpCADATE1_ValueChanged(object sender, EventArgs e)
        {
            // A custom format of a single space makes the unchecked picker look blank. Checking it
            // switches to the long date display.
            if (dtpCADATE1.Checked)
            {
                dtpCADATE1.Format = DateTimePickerFormat.Long;
                dtpCADATE1.CustomFormat = null;
            }
            else
            {
                dtpCADATE1.Format = DateTimePickerFormat.Custom;
                dtpCADATE1.CustomFormat = " ";
            }
        }

        private void dtpCADATE2_ValueChanged(object sender, EventArgs e)
        {
            // Same blank-or-long display rule for the second category's date picker.
            if (dtpCADATE2.Checked)
            {
                dtpCADATE2.Format = DateTimePickerFormat.Long;
                dtpCADATE2.CustomFormat = null;
            }
            else
            {
                dtpCADATE2.Format = DateTimePickerFormat.Custom;
                dtpCADATE2.CustomFormat = " ";
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is removed without a selection and an OK confirmation.
                if (this.listView1.SelectedItems.Count <= 0)
                {
                    MessageBox.Show("请选择删除项");
                    return;
                }
                if (DialogResult.OK == MessageBox.Show("是否确认删除？", "提示", MessageBoxButtons.OKCancel))
                {
                    // Selected indexes are removed from the last one back to the first. With items
                    // 1 and 3 selected, 3 is removed before 1, so index 1 still names the right
                    // path.
                    for (int j = this.listView1.SelectedIndices.Count - 1; j >= 0; j--)
                    {
                        int i = this.listView1.SelectedIndices[j];
                        imgList.RemoveAt(i);
                        imageList1.Images.RemoveAt(i);
                    }
                    // The list is rebuilt from imgList so indexes line up again. Files on disk and
                    // attachment rows stay as they are until the next save rewrites them from this
                    // list.
                    listView1.Items.Clear();
                    imageList1.Images.Clear();
                    for (int i = 0; i < imgList.Count; i++)
                    {
                        FileStream stream = new FileStream(imgList[i], FileMode.Open);
                        byte[] imgBytesIn = new byte[stream.Length];
                        stream.Read(imgBytesIn, 0, imgBytesIn.Length);
                        stream.Close();
                        MemoryStream ms = new MemoryStream(imgBytesIn);
                        imageList1.Images.Add(Image.FromStream(ms));
                        ms.Dispose();
                        listView1.Items.Add(Path.GetFileName(imgList[i]), i);
                        listView1.Items[i].Tag = imgList[i];
                        listView1.Items[i].ImageIndex = i;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// The Load handler does nothing; all setup happens in the constructors.
        /// </summary>
        private void frmTrademarkEdit_Load(object sender, EventArgs e)
        {

        }
    }
}
