using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using ModernHttpClient;
using MvvmCross.Platform;

namespace BloggerApp.Core
{
	/// <summary>
	/// Sends requests and reports results to the request's SuccessRequest or FailedRequest, then
	/// through the SuccessResponse and ErrorResponse events, instead of return values.
	/// </summary>
	public class APIManagerService : IAPIManagerService
	{
		public event System.EventHandler<SuccessResponseEventArg> SuccessResponse;
		public event System.EventHandler<ErrorResponseEventArg> ErrorResponse;

		private string _acessToken;

		public APIManagerService()
		{
            
		}

		/// <summary>
		/// The stored user's token wins; the in-memory token is used only when no user is stored.
		/// </summary>
		public string GetAcessToken()
		{
			var dbMgr = Mvx.Resolve<IDBManagerService>();
			var mUser = dbMgr.GetUserDefaults();
			if (mUser != null)
			{
				return mUser.AccessToken;
			}
			else {
				return this._acessToken;
			}
		}

		public void SetAccessToken(string AccessTokenIs)
		{
			this._acessToken = AccessTokenIs;
		}
       
		public async Task ProcessRequest(BaseRequest request)
		{
			// This handler is never given to the HttpClient below, so the default handler sends
			// the request.
			var handler = new NativeMessageHandler();

			using (var client = new HttpClient())
			{
				// 30 second limit; a timeout or network error is reported as a failure like an error
				// status, with the exception's message as the error text.
				client.Timeout = new System.TimeSpan(0, 0, 30);

				using (var tokenSource = new CancellationTokenSource(client.Timeout))
				{

					try
					{
						using (var requestMessage = request.GetHttpRequestMessage())
						using (HttpResponseMessage response = await client.SendAsync(requestMessage))
						{

							if (response.IsSuccessStatusCode)
							{
								string returnString = await response.Content.ReadAsStringAsync();

								request.OnRequestsuccess(returnString);
								this.OnSuccessResponse(new SuccessResponseEventArg { Response = returnString });
							}
							else
							{
								var message = await response.Content.ReadAsStringAsync();
								// Non-success status codes raise FailedRequest and ErrorResponse with
								// the response body as text.
								request.OnRequestFailed(message);
								this.OnErrorResponse(new ErrorResponseEventArg { ErrorData = message });
							}
						}
					}
					catch (System.Exception ex)
					{
						System.Diagnostics.Debug.WriteLine(ex.StackTrace);
						System.Diagnostics.Debug.WriteLine(ex.Message);
						request.OnRequestFailed(ex.Message);
						this.OnErrorResponse(new ErrorResponseEventArg { ErrorData = ex.Message });
					}
				}
			}
		}

		protected virtual void OnSuccessResponse(SuccessResponseEventArg e)
		{
			SuccessResponse?.Invoke(this, e);
		}

		protected virtual void OnErrorResponse(ErrorResponseEventArg e)
		{
			ErrorResponse?.Invoke(this, e);
		}

        public void logout()
        {
			
        }
	}
}
