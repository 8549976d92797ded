/*
 * Holds one report's figures as a fixed grid of numeric slots plus ryear, rquarter, legalcode and
 * createdate. Slots are named group_index_variant: groups a to d are ints, e and f are doubles,
 * and a, b and c add xx and wg slots under index 2. Every property is a bare accessor, so any
 * totals or cross-slot consistency are computed by callers.
 */
using System;
namespace PatentReport.Model
{
    /// <summary>
    /// 实体类Reports 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Reports:BaseModel
    {
        public Reports()
        { }
        #region Model
        /// <summary>
        /// ID starts at 0 until assigned; all slot fields below start at zero, so an empty report
        /// reads as all zeros.
        /// </summary>
        private int _id;
        /// <summary>
        /// Group a has five indices, each with _1 and _2 variants, for ten int slots; with b, c and
        /// d at eight each, the integer grid holds 10 + 8 + 8 + 8 = 34 slots.
        /// </summary>
        private int _a_1_1 = 0;
        private int _a_1_2 = 0;
        private int _a_2_1 = 0;
        private int _a_2_2 = 0;
        private int _a_3_1 = 0;
        private int _a_3_2 = 0;
        private int _a_4_1 = 0;
        private int _a_4_2 = 0;
        private int _a_5_1 = 0;
        private int _a_5_2 = 0;
        /// <summary>
        /// Group b stops at index 4, one fewer than a, so b_5_1 and b_5_2 do not exist, and code
        /// that walks indices must use per-group bounds.
        /// </summary>
        private int _b_1_1 = 0;
        private int _b_1_2 = 0;
        private int _b_2_1 = 0;
        private int _b_2_2 = 0;
        private int _b_3_1 = 0;
        private int _b_3_2 = 0;
        private int _b_4_1 = 0;
        private int _b_4_2 = 0;
        /// <summary>
        /// Groups c and d mirror b's shape: indices 1 to 4, each with _1 and _2.
        /// </summary>
        private int _c_1_1 = 0;
        private int _c_1_2 = 0;
        private int _c_2_1 = 0;
        private int _c_2_2 = 0;
        private int _c_3_1 = 0;
        private int _c_3_2 = 0;
        private int _c_4_1 = 0;
        private int _c_4_2 = 0;
        private int _d_1_1 = 0;
        private int _d_1_2 = 0;
        private int _d_2_1 = 0;
        private int _d_2_2 = 0;
        private int _d_3_1 = 0;
        private int _d_3_2 = 0;
        private int _d_4_1 = 0;
        private int _d_4_2 = 0;
        /// <summary>
        /// Groups e and f switch to double, so these slots can hold fractional values; e has
        /// indices 1 and 2 and f has 1 to 3, giving 4 + 6 = 10 double slots.
        /// </summary>
        private double _e_1_1 = 0;
        private double _e_1_2 = 0;
        private double _e_2_1 = 0;
        private double _e_2_2 = 0;
        private double _f_1_1 = 0;
        private double _f_1_2 = 0;
        private double _f_2_1 = 0;
        private double _f_2_2 = 0;
        /// <summary>
        /// f_3_1 and f_3_2 have no initializer, but a double field defaults to 0.0, so they start
        /// at the same value as the initialized slots.
        /// </summary>
        private double _f_3_1;
        private double _f_3_2;

        /// <summary>
        /// The xx and wg slots exist only under index 2 of groups a, b and c, each with _1 and _2
        /// variants, giving 3 × 2 × 2 = 12 extra int slots; group d has none.
        /// </summary>
        private int _a_2_xx_1 = 0;
        private int _a_2_xx_2 = 0;
        private int _a_2_wg_1 = 0;
        private int _a_2_wg_2 = 0;
        private int _b_2_xx_1 = 0;
        private int _b_2_xx_2 = 0;
        private int _b_2_wg_1 = 0;
        private int _b_2_wg_2 = 0;
        private int _c_2_xx_1 = 0;
        private int _c_2_xx_2 = 0;
        private int _c_2_wg_1 = 0;
        private int _c_2_wg_2 = 0;

        /// <summary>
        /// ryear and rquarter are strings, so no range is enforced: a quarter of "5" or a
        /// non-numeric year is stored as given.
        /// </summary>
        private string _ryear;
        private string _rquarter;
        /// <summary>
        /// legalcode is lower-case here while Patents, Trademarks and Organizationals spell it
        /// LEGALCODE; C# names are case-sensitive, so code that names it must use this spelling.
        /// </summary>
        private string _legalcode;
        /// <summary>
        /// createdate is a non-nullable DateTime and reads as DateTime.MinValue until set.
        /// </summary>
        private DateTime _createdate;
        /// <summary>
        /// The xx and wg properties come first, then f_3, then ID and the main grid; declaration
        /// order does not change how any property is read or written.
        /// </summary>
        public int a_2_xx_1
        {
            set { _a_2_xx_1 = value; }
            get { return _a_2_xx_1; }
        }
        public int a_2_xx_2
        {
            set { _a_2_xx_2 = value; }
            get { return _a_2_xx_2; }
        }
        public int a_2_wg_1
        {
            set { _a_2_wg_1 = value; }
            get { return _a_2_wg_1; }
        }
        public int a_2_wg_2
        {
            set { _a_2_wg_2 = value; }
            get { return _a_2_wg_2; }
        }
        public int b_2_xx_1
        {
            set { _b_2_xx_1 = value; }
            get { return _b_2_xx_1; }
        }
        public int b_2_xx_2
        {
            set { _b_2_xx_2 = value; }
            get { return _b_2_xx_2; }
        }
        public int b_2_wg_1
        {
            set { _b_2_wg_1 = value; }
            get { return _b_2_wg_1; }
        }
        public int b_2_wg_2
        {
            set { _b_2_wg_2 = value; }
            get { return _b_2_wg_2; }
        }
        public int c_2_xx_1
        {
            set { _c_2_xx_1 = value; }
            get { return _c_2_xx_1; }
        }
        public int c_2_xx_2
        {
            set { _c_2_xx_2 = value; }
            get { return _c_2_xx_2; }
        }
        public int c_2_wg_1
        {
            set { _c_2_wg_1 = value; }
            get { return _c_2_wg_1; }
        }
        public int c_2_wg_2
        {
            set { _c_2_wg_2 = value; }
            get { return _c_2_wg_2; }
        }

        /// <summary>
        /// f_3_1 and f_3_2 accept any double, including negatives, NaN or infinity; nothing here
        /// clamps them.
        /// </summary>
        public double f_3_1
        {
            set { _f_3_1 = value; }
            get { return _f_3_1; }
        }
        public double f_3_2
        {
            set { _f_3_2 = value; }
            get { return _f_3_2; }
        }
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// Each int slot setter accepts any int, including negatives; sums built from these slots
        /// in int arithmetic wrap silently past int.MaxValue in an unchecked context.
        /// </summary>
        public int a_1_1
        {
            set { _a_1_1 = value; }
            get { return _a_1_1; }
        }
        public int a_1_2
        {
            set { _a_1_2 = value; }
            get { return _a_1_2; }
        }
        public int a_2_1
        {
            set { _a_2_1 = value; }
            get { return _a_2_1; }
        }
        public int a_2_2
        {
            set { _a_2_2 = value; }
            get { return _a_2_2; }
        }
        public int a_3_1
        {
            set { _a_3_1 = value; }
            get { return _a_3_1; }
        }
        public int a_3_2
        {
            set { _a_3_2 = value; }
            get { return _a_3_2; }
        }
        public int a_4_1
        {
            set { _a_4_1 = value; }
            get { return _a_4_1; }
        }
        public int a_4_2
        {
            set { _a_4_2 = value; }
            get { return _a_4_2; }
        }
        public int a_5_1
        {
            set { _a_5_1 = value; }
            get { return _a_5_1; }
        }
        public int a_5_2
        {
            set { _a_5_2 = value; }
            get { return _a_5_2; }
        }
        public int b_1_1
        {
            set { _b_1_1 = value; }
            get { return _b_1_1; }
        }
        public int b_1_2
        {
            set { _b_1_2 = value; }
            get { return _b_1_2; }
        }
        public int b_2_1
        {
            set { _b_2_1 = value; }
            get { return _b_2_1; }
        }
        public int b_2_2
        {
            set { _b_2_2 = value; }
            get { return _b_2_2; }
        }
        public int b_3_1
        {
            set { _b_3_1 = value; }
            get { return _b_3_1; }
        }
        public int b_3_2
        {
            set { _b_3_2 = value; }
            get { return _b_3_2; }
        }
        public int b_4_1
        {
            set { _b_4_1 = value; }
            get { return _b_4_1; }
        }
        public int b_4_2
        {
            set { _b_4_2 = value; }
            get { return _b_4_2; }
        }
        public int c_1_1
        {
            set { _c_1_1 = value; }
            get { return _c_1_1; }
        }
        public int c_1_2
        {
            set { _c_1_2 = value; }
            get { return _c_1_2; }
        }
        public int c_2_1
        {
            set { _c_2_1 = value; }
            get { return _c_2_1; }
        }
        public int c_2_2
        {
            set { _c_2_2 = value; }
            get { return _c_2_2; }
        }
        public int c_3_1
        {
            set { _c_3_1 = value; }
            get { return _c_3_1; }
        }
        public int c_3_2
        {
            set { _c_3_2 = value; }
            get { return _c_3_2; }
        }
        public int c_4_1
        {
            set { _c_4_1 = value; }
            get { return _c_4_1; }
        }
        public int c_4_2
        {
            set { _c_4_2 = value; }
            get { return _c_4_2; }
        }
        public int d_1_1
        {
            set { _d_1_1 = value; }
            get { return _d_1_1; }
        }
        public int d_1_2
        {
            set { _d_1_2 = value; }
            get { return _d_1_2; }
        }
        public int d_2_1
        {
            set { _d_2_1 = value; }
            get { return _d_2_1; }
        }
        public int d_2_2
        {
            set { _d_2_2 = value; }
            get { return _d_2_2; }
        }
        public int d_3_1
        {
            set { _d_3_1 = value; }
            get { return _d_3_1; }
        }
        public int d_3_2
        {
            set { _d_3_2 = value; }
            get { return _d_3_2; }
        }
        public int d_4_1
        {
            set { _d_4_1 = value; }
            get { return _d_4_1; }
        }
        public int d_4_2
        {
            set { _d_4_2 = value; }
            get { return _d_4_2; }
        }
        /// <summary>
        /// The e and f properties are double, so reading one into an int needs an explicit cast
        /// that drops the fraction; for example 2.75 becomes 2.
        /// </summary>
        public double e_1_1
        {
            set { _e_1_1 = value; }
            get { return _e_1_1; }
        }
        public double e_1_2
        {
            set { _e_1_2 = value; }
            get { return _e_1_2; }
        }
        public double e_2_1
        {
            set { _e_2_1 = value; }
            get { return _e_2_1; }
        }
        public double e_2_2
        {
            set { _e_2_2 = value; }
            get { return _e_2_2; }
        }
        public double f_1_1
        {
            set { _f_1_1 = value; }
            get { return _f_1_1; }
        }
        public double f_1_2
        {
            set { _f_1_2 = value; }
            get { return _f_1_2; }
        }
        public double f_2_1
        {
            set { _f_2_1 = value; }
            get { return _f_2_1; }
        }
        public double f_2_2
        {
            set { _f_2_2 = value; }
            get { return _f_2_2; }
        }
        /// <summary>
        /// These four descriptive properties are lower-case, unlike the upper-case ID.
        /// </summary>
        public string ryear
        {
            set { _ryear = value; }
            get { return _ryear; }
        }
        public string rquarter
        {
            set { _rquarter = value; }
            get { return _rquarter; }
        }
        public string legalcode
        {
            set { _legalcode = value; }
            get { return _legalcode; }
        }
        public DateTime createdate
        {
            set { _createdate = value; }
            get { return _createdate; }
        }
        #endregion Model

    }
}
