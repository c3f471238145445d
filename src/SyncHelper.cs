/*
 * The API endpoint, app key and secret are read from appSettings once, when the class initializes.
 * They remain public and writable, so other code and tests can replace them at run time.
 * ShowMessage picks a "警告" caption with a warning icon or a "提示" caption with an information icon,
 * and the tests match on those captions.
 */
namespace App
{
	using System.Configuration;
	using System.Security.Cryptography;
	using System.Text;
	using System.Windows.Forms;

	public static class SyncHelper
	{
		public enum MessageKind
		{
			Warning,
			Success
		}

		public static string ApiEndpoint = ConfigurationManager.AppSettings["ApiEndpoint"];

		public static string AppKey = ConfigurationManager.AppSettings["AppKey"];

		public static string AppSecret = ConfigurationManager.AppSettings["AppSecret"];

		public static string Md5Hash(string text)
		{
			using (MD5 md5 = MD5.Create())
			{
				StringBuilder builder = new StringBuilder();
				foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
				{
					// The "x2" format gives two lowercase hex digits per byte, so the 16-byte MD5
					// digest becomes a 32-character string.
					builder.Append(b.ToString("x2"));
				}
				return builder.ToString();
			}
		}

		public static void ShowMessage(string message, MessageKind kind)
		{
			if (kind == MessageKind.Warning)
			{
				MessageBox.Show(message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	}
}
