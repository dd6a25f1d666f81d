/*
 * Background job that asks the API for a token for the app ID. On success it stores the decoded
 * string as FBUserToken in the user defaults record and publishes a ReceiveAdvTokenMessage. The
 * handlers are attached before the request goes to the API manager, so callers learn the outcome
 * only through that message, with the error data on failure.
 */
using BloggerApp.Core.Messages;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace BloggerApp.Core.BackgroundJobsLayer
{
    public class BLGetAdvTokenJob : Bloggerapp.Core.BackgroundJobsLayer.BLJob
    {
        public BLGetAdvTokenJob()
        {
        }

        public override string GetName()
        {
            return this.GetType().Name;
        }

        //long running job should be async
        public async override Task DoJob()
        {
            IAPIManagerService apiMgr = Mvx.Resolve<IAPIManagerService>();
            IBAHelperService baHelper = Mvx.Resolve<IBAHelperService>();
            IDBManagerService dbManager = Mvx.Resolve<IDBManagerService>();
            IMvxMessenger mMessenger = Mvx.Resolve<IMvxMessenger>();

            GetAdvTokenRequest request = new GetAdvTokenRequest(BLConstants.APPID);
            request.SuccessRequest += delegate (object sender, SuccessResponseEventArg e)
            {
                // DeserializeObject<string> expects the body to be a JSON string literal, so its
                // quotes are stripped before the token is saved.
                string fbToken = JsonConvert.DeserializeObject<string>(e.Response);

                var userDefaults = dbManager.GetUserDefaults();
                userDefaults.FBUserToken = fbToken;
                dbManager.Update(userDefaults);

                mMessenger.Publish(new ReceiveAdvTokenMessage(this, true, null));
            };
            request.FailedRequest += delegate (object sender, ErrorResponseEventArg e)
            {
                mMessenger.Publish(new ReceiveAdvTokenMessage(this, false, e.ErrorData));
            };

            await apiMgr.ProcessRequest(request);

        }

    }
}
