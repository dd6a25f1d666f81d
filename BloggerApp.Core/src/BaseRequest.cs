/*
 * Base for API requests. A subclass constructor sets the URL, the content type and the header
 * flags. GetHttpRequestMessage turns them into an HttpRequestMessage. When the response arrives,
 * the OnRequest methods pass it on as SuccessRequest or FailedRequest events to whoever
 * subscribed.
 */
using System.Net.Http;
using System;
using System.Net.Http.Headers;
using MvvmCross.Platform;

namespace BloggerApp.Core
{
    public class BaseRequest
    {
        /// <summary>
        /// Raised with the response text or bytes; subscribers attach before the request is
        /// processed.
        /// </summary>
        public event EventHandler<SuccessResponseEventArg> SuccessRequest;
        /// <summary>
        /// Raised with server error text, or with exception text when a handler throws.
        /// </summary>
        public event EventHandler<ErrorResponseEventArg> FailedRequest;

        public string BaseUrl { get; set; }
        public string ServerUrl { get; set; }
        public string AuthorizationValue { get; set; }
        public byte[] RequestBody { get; set; }
        public string ContentType { get; set; }
        public string JsonRequestBody { get; set; }
        public HttpMethod Method { get; set; }
        public string Locale { get; set; }
        public string Offset { get; set; }
        public string Timezone { get; set; }
        public bool IsImageReq { get; set; }
        public bool AddHeaders { get; set; }
        public bool AddAuthorizationToken { get; set; }

        /// <summary>
        /// Derived constructors run after this one, so their settings win; AddHitRequest, for
        /// example, sets AddHeaders back to false.
        /// </summary>
        public BaseRequest()
        {
            UpdateAccessToken();
            AddHeaders = true;
            AddAuthorizationToken = false;
            JsonRequestBody = string.Empty;
        }

        public void UpdateAccessToken() {
            try
            {
                var apiManager = Mvx.Resolve<IAPIManagerService>();
                var dbManager = Mvx.Resolve<IDBManagerService>();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A header or body that can't be added throws, so the caller never sends a request without
        /// them.
        /// </summary>
        public virtual HttpRequestMessage GetHttpRequestMessage()
        {
            // Method and ServerUrl are read here, so they must be set before this call.
            HttpRequestMessage request = new HttpRequestMessage(Method, ServerUrl);

            try
            {
                if (AddHeaders)
                    request.Headers.Add(BLConstants.ACCEPT, BLConstants.CONTENT_TYPE_APPLICATIONJSON);

                // Any method other than GET gets JsonRequestBody as UTF-8 content typed with
                // ContentType. A GET sends no body.
                if (Method != HttpMethod.Get)
                {
                    request.Content = new StringContent(JsonRequestBody, System.Text.Encoding.UTF8, ContentType);
                    request.Headers.Add(BLConstants.ACCEPT, BLConstants.CONTENT_TYPE_APPLICATIONJSON);
                }

                // A null AuthorizationValue makes the comparison false, so the header is added
                // only when the flag is on and the value has at least one character.
                if (AddAuthorizationToken && AuthorizationValue?.Length > 0)
                    request.Headers.Add(BLConstants.AUTHORIZATION, AuthorizationValue);

                return request;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Puts the serialised query object into the JSON body.
        /// </summary>
        public void assignParms(object parms)
        {
            // A null argument serialises to the JSON text null.
            JsonRequestBody = Newtonsoft.Json.JsonConvert.SerializeObject(parms);
        }

        /// <summary>
        /// If a success handler throws, the exception is caught and reported through FailedRequest.
        /// A single response can therefore raise both events.
        /// </summary>
        public virtual void OnRequestsuccess(string Response)
        {
            try
            {
                SuccessRequest?.Invoke(
                    this,
                    new SuccessResponseEventArg
                    {
                        Response = Response
                    });
            }
            catch (Exception ex)
            {
                FailedRequest?.Invoke(this, new ErrorResponseEventArg { ErrorData = ex.ToString() });
            }
        }

        /// <summary>
        /// Byte variant: only ResponseBytes is set, and Response stays null.
        /// </summary>
        public virtual void OnRequestsuccess(byte[] Response)
        {
            try
            {
                SuccessRequest?.Invoke(
                    this,
                    new SuccessResponseEventArg
                    {
                        ResponseBytes = Response
                    });
            }
            catch (Exception ex)
            {
                FailedRequest?.Invoke(this, new ErrorResponseEventArg { ErrorData = ex.ToString() });
            }
        }

        private void LogoutApp(string ErrorCode)
        {
   
        }

        /// <summary>
        /// If a failure handler throws, FailedRequest is raised a second time with the exception
        /// text. A throw from that second call is not caught.
        /// </summary>
        public virtual void OnRequestFailed(string errorResponse)
        {
            try
            {
                FailedRequest?.Invoke(this, new ErrorResponseEventArg { ErrorData = errorResponse });
            }
            catch (Exception ex)
            {
                FailedRequest?.Invoke(this, new ErrorResponseEventArg { ErrorData = ex.ToString() });
            }
        }
    }


    /// <summary>
    /// Holds either the server's error text or an exception's ToString output.
    /// </summary>
    public class ErrorResponseEventArg : EventArgs
    {
        string _ErrorData;

        public string ErrorData
        {
            get { return _ErrorData; }
            set { _ErrorData = value; }
        }
    }

    /// <summary>
    /// Only one of the two properties is filled, depending on which OnRequestsuccess overload
    /// raised the event.
    /// </summary>
    public class SuccessResponseEventArg : EventArgs
    {
        string _Response;
        byte[] _ResponseBytes;

        public string Response
        {
            get { return _Response; }
            set { _Response = value; }
        }

        public byte[] ResponseBytes
        {
            get { return _ResponseBytes; }
            set { _ResponseBytes = value; }
        }
    }

}
