/*
 * Messenger payload sent when the token request finishes, carrying a success flag and, on failure,
 * the error text from the response.
 */
using MvvmCross.Plugins.Messenger;

namespace BloggerApp.Core.Messages
{
    public class ReceiveAdvTokenMessage : MvxMessage
    {
        public bool successResponse;
        public string errorMessage;

        public ReceiveAdvTokenMessage(object sender, bool successResp, string error)
            : base(sender)
        {
            errorMessage = error;
            successResponse = successResp;
        }
    }

}
