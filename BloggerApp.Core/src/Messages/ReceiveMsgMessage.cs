/*
 * Messenger message carrying a request's outcome: a success flag, error text and a list of menu
 * DTOs. BLGetMenuJob fills the list on success and the error text on failure, leaving the other
 * null.
 */
using MvvmCross.Plugins.Messenger;
using System.Collections.Generic;

namespace BloggerApp.Core.Messages
{
    public class ReceiveMsgMessage: MvxMessage
    {
        public bool successResponse;
        public string errorMessage;
        public List<DTOGetMenu> listMsgs;

        public ReceiveMsgMessage(object sender, bool successResp, string error, List<DTOGetMenu> myObject)
            : base(sender)
        {
            this.errorMessage = error;
            this.successResponse = successResp;
            this.listMsgs = myObject;
        }
    }
}
