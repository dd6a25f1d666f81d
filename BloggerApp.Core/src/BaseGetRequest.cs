/*
 * A BaseRequest that uses the GET method and otherwise builds its message as the base class does.
 */
using System.Net.Http;

namespace BloggerApp.Core
{
	public class BaseGetRequest : BaseRequest
	{
		public BaseGetRequest()
		{
			this.Method = HttpMethod.Get;
		}
		public override HttpRequestMessage GetHttpRequestMessage()
		{
			HttpRequestMessage request = base.GetHttpRequestMessage();
			return request;
		}
	}
}
