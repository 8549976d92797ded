/*
 * Plain holder pairing a Code string, empty by default, with an Addr string array that starts
 * null.
 */
namespace PatentReport.Utility
{
	public class RegionAddress
	{
		private string _Code = "";
		public string Code
		{
			get
			{
				return _Code;
			}
			set
			{
				_Code = value;
			}
		}
		private string[] _Addr;
		public string[] Addr
		{
			get
			{
				return _Addr;
			}
			set
			{
				_Addr = value;
			}
		}
		public RegionAddress()
		{

		}
	}
}
