/*
 * Stores report statistics as plain integers: counts of applications, authorizations, currently
 * valid items and transfers (each a total plus per-kind values) and three fee figures. Every
 * public property reads and writes its matching private backing field directly, with no checks. A
 * new instance therefore reports zero everywhere until a caller sets values, and nothing keeps the
 * per-kind values adding up to the _all_ totals. Callers may set and read properties in any order,
 * and the object does no calculation of its own.
 */
namespace PatentReport.Main
{
    /// <summary>
    /// 主框架窗体中有关报表显示的部分用到的数据结构
    /// </summary>
    public class CReport
    {
        /// <summary>
        /// Each backing field is the property name plus a trailing underscore and is touched only
        /// by that property, so renaming one side means renaming the other to match.
        /// </summary>
        private int _apply_all_num_;
        private int _apply_fm_num_;
        private int _apply_xx_num_;
        private int _apply_wg_num_;
        private int _apply_gf_num_;
        private int _apply_gj_num_;
        /// <summary>
        /// This is kept apart from _apply_gj_num_, and nothing in this class derives one from the
        /// other or adds one into the other.
        /// </summary>
        private int _apply_gj_pct_num_;
        /// <summary>
        /// The authority group has no pct slot, unlike the apply group, so the groups do not share
        /// the same set of kinds.
        /// </summary>
        private int _authority_all_num_;
        private int _authority_fm_num_;
        private int _authority_xx_num_;
        private int _authority_wg_num_;
        private int _authority_gf_num_;
        private int _authority_gj_num_;
        /// <summary>
        /// The valid and transfer groups use the same six slots as authority: a total, then fm, xx,
        /// wg, gf and gj.
        /// </summary>
        private int _valid_all_num_;
        private int _valid_fm_num_;
        private int _valid_xx_num_;
        private int _valid_wg_num_;
        private int _valid_gf_num_;
        private int _valid_gj_num_;
        private int _transfer_all_num_;
        private int _transfer_fm_num_;
        private int _transfer_xx_num_;
        private int _transfer_wg_num_;
        private int _transfer_gf_num_;
        private int _transfer_gj_num_;
        /// <summary>
        /// Fees are int like the counts, so they hold only whole numbers, and a caller with
        /// fractional amounts must convert them before setting.
        /// </summary>
        private int _transfer_fee_all_;
        /// <summary>
        /// Only fm has its own transfer fee field, so _transfer_fee_all_ is not a sum of stored
        /// parts.
        /// </summary>
        private int _transfer_fee_fm_;
        private int _apply_fee_;
        /// <summary>
        /// The maintenance fee has no per-kind split.
        /// </summary>
        private int _maintenance_fee_;

        /// <summary>
        /// The empty constructor leaves every field at the int default of zero, so a value that was
        /// never set reads the same as a real count of none.
        /// </summary>
        public CReport()
        { }

        #region 报表中数据统计中用到的参数
        /// <summary>
        /// 申请总数
        /// </summary>
        public int _apply_all_num
        {
            // The setter accepts any int, negatives included, and stores it as is; the getter
            // returns exactly what was stored.
            set { _apply_all_num_ = value; }
            get { return _apply_all_num_; }
        }
        /// <summary>
        /// 发明申请数
        /// </summary>
        public int _apply_fm_num
        {
            set { this._apply_fm_num_ = value; }
            get { return this._apply_fm_num_; }
        }
        /// <summary>
        /// 新型申请数
        /// </summary>
        public int _apply_xx_num
        {
            set { this._apply_xx_num_ = value; }
            get { return this._apply_xx_num_; }
        }
        /// <summary>
        /// 外观申请数
        /// </summary>
        public int _apply_wg_num
        {
            set { this._apply_wg_num_ = value; }
            get { return this._apply_wg_num_; }
        }
        /// <summary>
        /// The gf and gj properties have no summary text but behave exactly like the documented
        /// ones.
        /// </summary>
        public int _apply_gf_num
        {
            set { this._apply_gf_num_ = value; }
            get { return this._apply_gf_num_; }
        }
        public int _apply_gj_num
        {
            set { this._apply_gj_num_ = value; }
            get { return this._apply_gj_num_; }
        }
        public int _apply_gj_pct_num
        {
            set { this._apply_gj_pct_num_ = value; }
            get { return this._apply_gj_pct_num_; }
        }
        /// <summary>
        /// 总授权量
        /// </summary>
        public int _authority_all_num
        {
            set { this._authority_all_num_ = value; }
            get { return this._authority_all_num_; }
        }
        /// <summary>
        /// 发明类授权数
        /// </summary>
        public int _authority_fm_num
        {
            set { this._authority_fm_num_ = value; }
            get { return this._authority_fm_num_; }
        }
        /// <summary>
        /// 新型类授权数
        /// </summary>
        public int _authority_xx_num
        {
            set { this._authority_xx_num_ = value; }
            get { return this._authority_xx_num_; }
        }
        /// <summary>
        /// 外观类授权数
        /// </summary>
        public int _authority_wg_num
        {
            set { this._authority_wg_num_ = value; }
            get { return this._authority_wg_num_; }
        }
        public int _authority_gf_num
        {
            set { this._authority_gf_num_ = value; }
            get { return this._authority_gf_num_; }
        }
        public int _authority_gj_num
        {
            set { this._authority_gj_num_ = value; }
            get { return this._authority_gj_num_; }
        }
        /// <summary>
        /// 现有有效量
        /// </summary>
        public int _valid_all_num
        {
            set { this._valid_all_num_ = value; }
            get { return this._valid_all_num_; }
        }
        /// <summary>
        /// 发明
        /// </summary>
        public int _valid_fm_num
        {
            set { this._valid_fm_num_ = value; }
            get { return this._valid_fm_num_; }
        }
        /// <summary>
        /// 新型
        /// </summary>
        public int _valid_xx_num
        {
            set { this._valid_xx_num_ = value; }
            get { return this._valid_xx_num_; }
        }
        /// <summary>
        /// 外观
        /// </summary>
        public int _valid_wg_num
        {
            set { this._valid_wg_num_ = value; }
            get { return this._valid_wg_num_; }
        }
        public int _valid_gf_num
        {
            set { this._valid_gf_num_ = value; }
            get { return this._valid_gf_num_; }
        }
        public int _valid_gj_num
        {
            set { this._valid_gj_num_ = value; }
            get { return this._valid_gj_num_; }
        }
        /// <summary>
        /// 转让量
        /// </summary>
        public int _transfer_all_num
        {
            set { this._transfer_all_num_ = value; }
            get { return this._transfer_all_num_; }
        }
        /// <summary>
        /// 发明
        /// </summary>
        public int _transfer_fm_num
        {
            set { this._transfer_fm_num_ = value; }
            get { return this._transfer_fm_num_; }
        }
        /// <summary>
        /// 新型
        /// </summary>
        public int _transfer_xx_num
        {
            set { this._transfer_xx_num_ = value; }
            get { return this._transfer_xx_num_; }
        }
        /// <summary>
        /// 外观
        /// </summary>
        public int _transfer_wg_num
        {
            set { this._transfer_wg_num_ = value; }
            get { return this._transfer_wg_num_; }
        }
        public int _transfer_gf_num
        {
            set { this._transfer_gf_num_ = value; }
            get { return this._transfer_gf_num_; }
        }
        public int _transfer_gj_num
        {
            set { this._transfer_gj_num_ = value; }
            get { return this._transfer_gj_num_; }
        }
        /// <summary>
        /// 转让费用合计
        /// </summary>
        public int _transfer_fee_all
        {
            // This is not recomputed from _transfer_fee_fm, so setting the fm fee leaves this
            // total unchanged.
            set { this._transfer_fee_all_ = value; }
            get { return this._transfer_fee_all_; }
        }
        /// <summary>
        /// 发明
        /// </summary>
        public int _transfer_fee_fm
        {
            set { this._transfer_fee_fm_ = value; }
            get { return this._transfer_fee_fm_; }
        }
        /// <summary>
        /// 申请代理费用
        /// </summary>
        public int _apply_fee
        {
            set { this._apply_fee_ = value; }
            get { return this._apply_fee_; }
        }
        /// <summary>
        /// 年费
        /// </summary>
        public int _maintenance_fee
        {
            set { this._maintenance_fee_ = value; }
            get { return this._maintenance_fee_; }
        }
        #endregion
    }
}
