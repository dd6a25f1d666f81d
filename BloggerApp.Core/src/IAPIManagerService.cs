/*
 * Contract for the API manager: stores an access token, processes requests asynchronously and
 * raises success or error events.
 */
using System;
using System.Threading.Tasks;

namespace BloggerApp.Core
{
    public interface IAPIManagerService
    {
        event EventHandler<SuccessResponseEventArg> SuccessResponse;
        event EventHandler<ErrorResponseEventArg> ErrorResponse;

        string GetAcessToken();
        void SetAccessToken(string AccessTokenIs);
        Task ProcessRequest(BaseRequest request);
    }
}
