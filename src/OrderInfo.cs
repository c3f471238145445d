/*
 * Models one order from a search result: seller and order ids, state, payment and delivery types,
 * amounts, invoice text, remark and start time, plus a nested ConsigneeInfo and an array of
 * ItemInfo. Property names match JSON keys, and DataContractJsonSerializer fills the nested object
 * and array from nested JSON.
 */
namespace App
{
	public class OrderInfo
	{
		private string venderId;

		private string orderId;

		private string orderState;

		private string payType;

		private string deliveryType;

		/// <summary>
		/// The total, payment and discount amounts are strings, so no rounding or currency rules
		/// apply here; callers parse them.
		/// </summary>
		private string orderTotalPrice;

		private string orderPayment;

		private string sellerDiscount;

		private string invoiceInfo;

		private string orderRemark;

		/// <summary>
		/// The start time stays as unparsed text in whatever format the server sends.
		/// </summary>
		private string orderStartTime;

		private ConsigneeInfo consigneeInfo;

		private ItemInfo[] itemInfoList;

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

		public string pay_type
		{
			get
			{
				return this.payType;
			}
			set
			{
				this.payType = value;
			}
		}

		public string delivery_type
		{
			get
			{
				return this.deliveryType;
			}
			set
			{
				this.deliveryType = value;
			}
		}

		public string order_total_price
		{
			get
			{
				return this.orderTotalPrice;
			}
			set
			{
				this.orderTotalPrice = value;
			}
		}

		public string order_payment
		{
			get
			{
				return this.orderPayment;
			}
			set
			{
				this.orderPayment = value;
			}
		}

		public string seller_discount
		{
			get
			{
				return this.sellerDiscount;
			}
			set
			{
				this.sellerDiscount = value;
			}
		}

		public string invoice_info
		{
			get
			{
				return this.invoiceInfo;
			}
			set
			{
				this.invoiceInfo = value;
			}
		}

		public string order_remark
		{
			get
			{
				return this.orderRemark;
			}
			set
			{
				this.orderRemark = value;
			}
		}

		public string order_start_time
		{
			get
			{
				return this.orderStartTime;
			}
			set
			{
				this.orderStartTime = value;
			}
		}

		public ConsigneeInfo consignee_info
		{
			get
			{
				return this.consigneeInfo;
			}
			set
			{
				this.consigneeInfo = value;
			}
		}

		/// <summary>
		/// Stays null when the JSON has no such key, so check it before iterating.
		/// </summary>
		public ItemInfo[] item_info_list
		{
			get
			{
				return this.itemInfoList;
			}
			set
			{
				this.itemInfoList = value;
			}
		}
	}
}
