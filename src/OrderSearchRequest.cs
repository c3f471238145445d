/*
 * Holds the order.search.offline request, carrying only the order_state filter.
 */
namespace App
{
	public class OrderSearchRequest : OrderRequestBase
	{
		private string orderState;

		public string order_state
		{
			get
			{
				return this.orderState;
			}
			set
			{
				this.orderState = value;
			}
		}

		public override string getApiMethod()
		{
			return "order.search.offline";
		}
	}
}
