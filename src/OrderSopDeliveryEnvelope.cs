/*
 * Wraps an OrderSopDeliveryResult under the JSON key order_sop_delivery_response.
 */
namespace App
{
	public class OrderSopDeliveryEnvelope
	{
		private OrderSopDeliveryResult deliveryResponse;

		public OrderSopDeliveryResult order_sop_delivery_response
		{
			get
			{
				return this.deliveryResponse;
			}
			set
			{
				this.deliveryResponse = value;
			}
		}
	}
}
