/*
 * Holds the order.sop.outstorage request, carrying only the id of the selected order.
 */
namespace App
{
	public class OrderSopOutstorageRequest : OrderRequestBase
	{
		private string orderId;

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

		public override string getApiMethod()
		{
			return "order.sop.outstorage";
		}
	}
}
