/*
 * Each subclass names its API method, and getAppJsonParams serializes the request object itself
 * through JsonHelper.
 */
namespace App
{
	public abstract class OrderRequestBase
	{
		public abstract string getApiMethod();

		public string getAppJsonParams()
		{
			return JsonHelper.Serialize(this);
		}
	}
}
