/*
 * GET request for the menu, with a JSON content type and no authorization token or extra headers.
 */
using System;
using System.Net.Http;

namespace BloggerApp.Core
{
	public class GetMenuRequest : BaseGetRequest
	{
        public GetMenuRequest(string PramsObj)
		{
			
            try
            {
                // The URL is the server URL followed by the menu API path, with every "@" replaced
                // by the given value. If a step throws, the exception is swallowed and any
                // properties already set keep their values.
                var RequestURl = BLConstants.GetMenu_API.Replace("@", PramsObj);

                AddAuthorizationToken = false;
                AddHeaders = false;
                     
                this.ContentType = BLConstants.CONTENT_TYPE_APPLICATIONJSON;
                this.ServerUrl = BLConstants.serverURL + RequestURl;
            }
            catch (Exception E)
            {
            }
        }

		public override HttpRequestMessage GetHttpRequestMessage()
		{
			HttpRequestMessage request = base.GetHttpRequestMessage();

			return request;
		}
	}
}
