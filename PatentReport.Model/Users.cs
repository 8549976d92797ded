/*
 * Holds a user's int id and two strings as serializable fields, with properties that store and
 * return them unchanged and no other behaviour.
 */
using System;

namespace PatentReport.Model
{
    [Serializable]
	public class Users : BaseModel
	{
		public Users()
		{}
		#region Model
		private int _id;
		private string _username;
		private string _password;
		
		public int ID
		{
			set{ _id = value;}
			get{return _id;}
		}
		
		public string USERNAME
		{
			set{ _username = value;}
			get{return _username;}
		}
		
		public string PASSWORD
		{
			set{ _password = value;}
			get{return _password;}
		}
		#endregion Model

		#region Method

		#endregion Method
	}
}
