/*
 * Builds the request for the GetAdvToken endpoint. The caller's value replaces "@" in the path,
 * the result is appended to the server address, and the header and authorization-token flags are
 * switched off.
 */
using System.Net.Http;
using System;

namespace BloggerApp.Core
{
    public class GetAdvTokenRequest : BaseGetRequest
    {
        public GetAdvTokenRequest(string PramsObj)
        {
            try
            {
                
                var RequestURl = BLConstants.GetAdvToken_API.Replace("@",PramsObj) ;
                AddAuthorizationToken = false;
                AddHeaders = false;
                ContentType = BLConstants.CONTENT_TYPE_APPLICATIONJSON;
                ServerUrl = BLConstants.serverURL + RequestURl;

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Adds nothing to the base message and returns it exactly as the base class built it.
        /// </summary>
        public override HttpRequestMessage GetHttpRequestMessage()
        {
            HttpRequestMessage request = base.GetHttpRequestMessage();

            return request;
        }
    }
}
