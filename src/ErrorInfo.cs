/*
 * Carries an error code and two description strings bound by name to the code, zh_desc and en_desc
 * keys; code is kept as text.
 */
namespace App
{
	public class ErrorInfo
	{
		private string codeValue;

		private string zhDesc;

		private string enDesc;

		public string code
		{
			get
			{
				return this.codeValue;
			}
			set
			{
				this.codeValue = value;
			}
		}

		public string zh_desc
		{
			get
			{
				return this.zhDesc;
			}
			set
			{
				this.zhDesc = value;
			}
		}

		public string en_desc
		{
			get
			{
				return this.enDesc;
			}
			set
			{
				this.enDesc = value;
			}
		}
	}
}
