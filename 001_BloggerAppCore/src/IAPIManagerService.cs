using System.Threading.Tasks;

namespace BloggerApp.Core
{
    public interface IAPIManagerService
    {
        string GetAcessToken();
        void SetAccessToken(string AccessTokenIs);
        /// <summary>
        /// The outcome is reported through the request's success or error action.
        /// </summary>
        Task ProcessRequest(BaseRequest request);
    }
}
