/*
 * Holds the matched orders as an OrderInfo array plus order_total, a count kept as a string that
 * nothing here checks against the array length.
 */
namespace App
{
	public class OrderSearchBody
	{
		private OrderInfo[] orderInfoList;

		private string orderTotal;

		public OrderInfo[] order_info_list
		{
			get
			{
				return this.orderInfoList;
			}
			set
			{
				this.orderInfoList = value;
			}
		}

		public string order_total
		{
			get
			{
				return this.orderTotal;
			}
			set
			{
				this.orderTotal = value;
			}
		}
	}
}
