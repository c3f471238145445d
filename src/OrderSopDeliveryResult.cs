/*
 * Result of a delivery call with vendor id, modified, order id and code, all strings bound by name
 * to JSON keys. It has the same members as OrderSopOutstorageResult but is a separate type, so a
 * change to one does not reach the other.
 */
namespace App
{
	public class OrderSopDeliveryResult
	{
		private string venderId;

		private string modifiedValue;

		private string orderId;

		private string codeValue;

		public string vender_id
		{
			get
			{
				return this.venderId;
			}
			set
			{
				this.venderId = value;
			}
		}

		public string modified
		{
			get
			{
				return this.modifiedValue;
			}
			set
			{
				this.modifiedValue = value;
			}
		}

		public string order_id
		{
			get
			{
				return this.orderId;
			}
			set
			{
				this.orderId = value;
			}
		}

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
	}
}
