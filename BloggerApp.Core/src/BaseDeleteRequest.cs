/*
 * A BaseRequest that uses the DELETE method and otherwise builds its message exactly as the base
 * class does.
 */
using System.Net.Http;

namespace BloggerApp.Core
{
	public class BaseDeleteRequest : BaseRequest
	{
		public BaseDeleteRequest()
		{
			this.Method = new HttpMethod("DELETE");
		}

		public override HttpRequestMessage GetHttpRequestMessage()
		{
			HttpRequestMessage request = base.GetHttpRequestMessage();
			return request;
		}
	}
}
