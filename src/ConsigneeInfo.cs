/*
 * Holds a delivery recipient's address parts, name and phone numbers as plain strings, one
 * property per field. DataContractJsonSerializer binds public properties by name, so these
 * lower-case and underscored names are the JSON keys they fill from, and renaming one changes
 * which key it reads.
 */
namespace App
{
	public class ConsigneeInfo
	{
		private string provinceValue;

		private string cityValue;

		private string countyValue;

		private string fullnameValue;

		private string telephoneValue;

		private string mobileValue;

		private string fullAddress;

		public string province
		{
			get
			{
				return this.provinceValue;
			}
			set
			{
				this.provinceValue = value;
			}
		}

		public string city
		{
			get
			{
				return this.cityValue;
			}
			set
			{
				this.cityValue = value;
			}
		}

		public string county
		{
			get
			{
				return this.countyValue;
			}
			set
			{
				this.countyValue = value;
			}
		}

		public string fullname
		{
			get
			{
				return this.fullnameValue;
			}
			set
			{
				this.fullnameValue = value;
			}
		}

		public string telephone
		{
			get
			{
				return this.telephoneValue;
			}
			set
			{
				this.telephoneValue = value;
			}
		}

		public string mobile
		{
			get
			{
				return this.mobileValue;
			}
			set
			{
				this.mobileValue = value;
			}
		}

		/// <summary>
		/// Stored apart from province, city and county; nothing here combines them.
		/// </summary>
		public string full_address
		{
			get
			{
				return this.fullAddress;
			}
			set
			{
				this.fullAddress = value;
			}
		}
	}
}
