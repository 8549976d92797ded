/*
 * Holds one classification row as plain fields behind get/set properties, with no logic of its
 * own, since the Method region is empty. [Serializable] allows its private fields to be
 * serialized, and all of them are int or string.
 */
using System;

namespace PatentReport.Model
{
    [Serializable]
	public class Classify : BaseModel
	{
		public Classify()
		{ }
		#region Model
		private int _id;
		private int _code;
		private string _name;
		private int _pcode;
		private string _typename;
		private int _versionid;
		private int _rootflag;
		
		public int ID
		{
			set{ _id = value;}
			get{return _id;}
		}
		
		public int CODE
		{
			set{ _code = value;}
			get{return _code;}
		}
		
		public string NAME
		{
			set{ _name = value;}
			get{return _name;}
		}
		
		/// <summary>
		/// CODE and PCODE are ints here, whereas Country and Department keep their code fields as
		/// strings.
		/// </summary>
		public int PCODE
		{
			set{ _pcode = value;}
			get{return _pcode;}
		}
		
		public string TYPENAME
		{
			set{ _typename = value;}
			get{return _typename;}
		}
		
		public int VERSIONID
		{
			set{ _versionid = value;}
			get{return _versionid;}
		}
		
		public int ROOTFLAG
		{
			set{ _rootflag = value;}
			get{return _rootflag;}
		}
		#endregion Model

		#region Method

		#endregion Method
	}
}
