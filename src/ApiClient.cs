/*
 * Builds signed GET requests for an order-service HTTP API and returns the raw response text. The
 * constructor copies the vendor id, key and endpoint from SyncHelper and sets a fixed version
 * string. BuildRequestUrl takes the request's method name and JSON parameters, signs them with
 * Sign and the current time, then appends the signature, timestamp and other parameters to the
 * server URL. Fetch sends that URL and reads the body as UTF-8.
 */
namespace App
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Net;
	using System.Text;

	public class ApiClient
	{
		private string vendorIdValue;

		private string vendorKeyValue;

		private string serverUrlValue;

		private string versionValue;

		public string venderId
		{
			get
			{
				return this.vendorIdValue;
			}
			set
			{
				this.vendorIdValue = value;
			}
		}

		public string venderKey
		{
			get
			{
				return this.vendorKeyValue;
			}
			set
			{
				this.vendorKeyValue = value;
			}
		}

		public string serverUrl
		{
			get
			{
				return this.serverUrlValue;
			}
			set
			{
				this.serverUrlValue = value;
			}
		}

		public string version
		{
			get
			{
				return this.versionValue;
			}
			set
			{
				this.versionValue = value;
			}
		}

		/// <summary>
		/// Values are copied once here, so a later change in SyncHelper is not seen by this
		/// instance unless the properties are set again.
		/// </summary>
		public ApiClient()
		{
			this.version = StringDecoder.DecodeString("rĲȬ̱");
			this.venderId = SyncHelper.AppKey;
			this.venderKey = SyncHelper.AppSecret;
			this.serverUrl = SyncHelper.ApiEndpoint;
		}

		public string BuildRequestUrl(OrderRequestBase request)
		{
			// One DateTime is read and reused for both the timestamp parameter and the signature,
			// so the two cannot fall on different clock ticks.
			DateTime now = DateTime.Now;
			string timestamp = now.ToString(StringDecoder.DecodeString("")) + StringDecoder.DecodeString("*") + now.ToString(StringDecoder.DecodeString("Jŉ")) + StringDecoder.DecodeString("&ıɀ") + now.ToString(StringDecoder.DecodeString("oŬ")) + StringDecoder.DecodeString("&ıɀ") + now.ToString(StringDecoder.DecodeString("qŲ"));
			string apiMethod = request.getApiMethod();
			string appJsonParams = request.getAppJsonParams();
			string sign = this.Sign(appJsonParams, apiMethod, now.ToString(StringDecoder.DecodeString("")));
			string url = this.serverUrl + "?" + StringDecoder.DecodeString("");
			ArrayList parameters = new ArrayList();
			parameters.Add(StringDecoder.DecodeString("") + sign);
			parameters.Add(StringDecoder.DecodeString("") + timestamp);
			parameters.Add(StringDecoder.DecodeString("sĹȲ̬б"));
			parameters.Add(StringDecoder.DecodeString("") + apiMethod);
			// This reads SyncHelper.AppKey directly instead of venderId, so setting venderId
			// changes the signature but not this parameter.
			parameters.Add(StringDecoder.DecodeString("") + SyncHelper.AppKey);
			parameters.Add(StringDecoder.DecodeString("") + appJsonParams);
			foreach (string parameter in parameters)
			{
				url = url + parameter + StringDecoder.DecodeString("'");
			}
			return url.TrimEnd(new char[] {
				'&'
			});
		}

		public string Fetch(OrderRequestBase request)
		{
			string uriString = this.BuildRequestUrl(request);
			// GetResponse throws WebException on network failure or a non-success status; nothing
			// here catches it.
			WebRequest webRequest = WebRequest.Create(uriString);
			HttpWebResponse httpWebResponse = (HttpWebResponse) webRequest.GetResponse();
			// The finally closes the response even if reading throws; the reader and stream are
			// closed only when reading succeeds.
			try
			{
				Stream responseStream = httpWebResponse.GetResponseStream();
				StreamReader streamReader = new StreamReader(responseStream, Encoding.UTF8);
				string result = streamReader.ReadToEnd();
				streamReader.Close();
				responseStream.Close();
				return result;
			}
			finally
			{
				httpWebResponse.Close();
			}
		}

		public string Sign(string appJsonParams, string apiMethod, string timestamp)
		{
			// Any change in the order or content of these pieces changes the digest.
			return SyncHelper.Md5Hash(this.venderKey + StringDecoder.DecodeString("") + appJsonParams + StringDecoder.DecodeString("") + apiMethod + StringDecoder.DecodeString("") + timestamp + this.version + StringDecoder.DecodeString("") + this.venderId + this.venderKey);
		}
	}
}
