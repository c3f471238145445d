/*
 * Describes one line item of an order with ids, name, price, gift points and a total, each bound
 * by property name to a JSON key. Every value, numeric ones included, is a string, so callers
 * parse prices and counts themselves and decide what an empty or missing value means.
 */
namespace App
{
	public class ItemInfo
	{
		private string skuId;

		private string wareId;

		private string jdPrice;

		private string skuName;

		private string giftPoint;

		private string outerSkuId;

		private string itemTotal;

		public string sku_id
		{
			get
			{
				return this.skuId;
			}
			set
			{
				this.skuId = value;
			}
		}

		public string ware_id
		{
			get
			{
				return this.wareId;
			}
			set
			{
				this.wareId = value;
			}
		}

		public string jd_price
		{
			get
			{
				return this.jdPrice;
			}
			set
			{
				this.jdPrice = value;
			}
		}

		public string sku_name
		{
			get
			{
				return this.skuName;
			}
			set
			{
				this.skuName = value;
			}
		}

		public string gift_point
		{
			get
			{
				return this.giftPoint;
			}
			set
			{
				this.giftPoint = value;
			}
		}

		public string outer_sku_id
		{
			get
			{
				return this.outerSkuId;
			}
			set
			{
				this.outerSkuId = value;
			}
		}

		public string item_total
		{
			get
			{
				return this.itemTotal;
			}
			set
			{
				this.itemTotal = value;
			}
		}
	}
}
