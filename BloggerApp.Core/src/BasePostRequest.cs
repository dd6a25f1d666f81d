/*
 * A BaseRequest that uses the POST method and otherwise builds its message as the base class does.
 */
using System.Net.Http;

namespace BloggerApp.Core
{
	public class BasePostRequest : BaseRequest
	{
		public BasePostRequest()
		{
			Method = HttpMethod.Post;
		}

		public override HttpRequestMessage GetHttpRequestMessage()
		{
			HttpRequestMessage request = base.GetHttpRequestMessage();
			return request;
		}
	}
}
