/*
 * Holds the order.sop.delivery request with the order id, logistics company id and waybill number;
 * MainForm refuses to send it while either of the last two is empty.
 */
namespace App
{
	public class OrderSopDeliveryRequest : OrderRequestBase
	{
		private string orderId;

		private string logisticsId;

		private string waybillValue;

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

		public string logistics_id
		{
			get
			{
				return this.logisticsId;
			}
			set
			{
				this.logisticsId = value;
			}
		}

		public string waybill
		{
			get
			{
				return this.waybillValue;
			}
			set
			{
				this.waybillValue = value;
			}
		}

		public override string getApiMethod()
		{
			return "order.sop.delivery";
		}
	}
}
