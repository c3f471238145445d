/*
 * Wraps an ErrorInfo under the JSON key error_response for deserialization.
 */
namespace App
{
	public class ErrorEnvelope
	{
		private ErrorInfo errorResponse;

		public ErrorInfo error_response
		{
			get
			{
				return this.errorResponse;
			}
			set
			{
				this.errorResponse = value;
			}
		}
	}
}
