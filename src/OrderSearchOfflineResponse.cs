/*
 * Top-level wrapper for a JSON object whose single key order_search_offline_response holds the
 * OrderSearchResult.
 */
namespace App
{
	public class OrderSearchOfflineResponse
	{
		private OrderSearchResult orderSearchOfflineResponse;

		public OrderSearchResult order_search_offline_response
		{
			get
			{
				return this.orderSearchOfflineResponse;
			}
			set
			{
				this.orderSearchOfflineResponse = value;
			}
		}
	}
}
