/*
 * A BaseRequest that uses the PUT method and otherwise builds its message as the base class does.
 */
using System.Net.Http;

namespace BloggerApp.Core
{
	public class BasePutRequest : BaseRequest
	{
		public BasePutRequest()
		{
			Method = HttpMethod.Put;
		}

		public override HttpRequestMessage GetHttpRequestMessage()
		{
			HttpRequestMessage request = base.GetHttpRequestMessage();
			return request;
		}
	}
}
