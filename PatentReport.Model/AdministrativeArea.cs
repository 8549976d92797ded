/*
 * Holds an Id, CODE, NAME and PCODE as four plain properties that store values unchecked, so null
 * strings pass through as given. Unlike most model classes here it carries no [Serializable]
 * attribute, and the attribute on BaseModel does not pass to subclasses.
 */
namespace PatentReport.Model
{
    /// <summary>
    /// 实体类AdministrativeArea 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
  
	public class AdministrativeArea:BaseModel
	{
		public AdministrativeArea()
		{}
		#region Model
		private int _id;
		private string _code;
		private string _name;
		private string _pcode;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string CODE
		{
			set{ _code=value;}
			get{return _code;}
		}
		public string NAME
		{
			set{ _name=value;}
			get{return _name;}
		}

		public string PCODE
		{
			set{ _pcode=value;}
			get{return _pcode;}
		}
		#endregion Model

	}
}
