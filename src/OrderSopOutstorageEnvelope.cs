/*
 * Wraps an OrderSopOutstorageResult under the JSON key order_sop_outstorage_response.
 */
namespace App
{
	public class OrderSopOutstorageEnvelope
	{
		private OrderSopOutstorageResult outstorageResponse;

		public OrderSopOutstorageResult order_sop_outstorage_response
		{
			get
			{
				return this.outstorageResponse;
			}
			set
			{
				this.outstorageResponse = value;
			}
		}
	}
}
