/*
 * Builds the request that records a hit for one item. The caller's value replaces the "@" in the
 * hit endpoint path, the result is appended to the server address, and the header and token flags
 * are switched off.
 */
using System.Net.Http;
using System;

namespace BloggerApp.Core
{
    public class AddHitRequest : BaseGetRequest
    {
        public AddHitRequest(string PramsObj)
        {
            try
            {
                // Every "@" is replaced, so a template "hit/@" with value "42" becomes "hit/42".
                var RequestURl = BLConstants.AppHit_API.Replace("@",PramsObj);
                AddAuthorizationToken = false;
                AddHeaders = false;
                ContentType = BLConstants.CONTENT_TYPE_APPLICATIONJSON;
                ServerUrl = BLConstants.serverURL + RequestURl;
            }
            catch (Exception ex)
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
