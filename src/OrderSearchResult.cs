/*
 * Pairs the order_search body with a code string; nothing here checks code before the body is
 * read.
 */
namespace App
{
	public class OrderSearchResult
	{
		private OrderSearchBody orderSearch;

		private string codeValue;

		public OrderSearchBody order_search
		{
			get
			{
				return this.orderSearch;
			}
			set
			{
				this.orderSearch = value;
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
