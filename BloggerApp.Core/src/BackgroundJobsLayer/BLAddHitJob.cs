/*
 * Background job that reports a hit for the item currently held in BLConstants.itemselected. It
 * builds an AddHitRequest from that item's InsideText and awaits the API manager until the request
 * has been processed.
 */
using Bloggerapp.Core.BackgroundJobsLayer;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using System.Threading.Tasks;

namespace BloggerApp.Core.BackgroundJobsLayer
{
    public class BLAddHitJob : BLJob
    {
        public BLAddHitJob()
        {
        }
        
        public override string GetName()
        {
            // Uses the runtime type, so a subclass reports its own class name.
            return GetType().Name;
        }

        public override async Task DoJob()
        {
            var apiManager = Mvx.Resolve<IAPIManagerService>();
            var DBManager = Mvx.Resolve<IDBManagerService>();
            var messenger = Mvx.Resolve<IMvxMessenger>();
            var UtilityService = Mvx.Resolve<IBAHelperService>();

            // Reads the shared selected item when the job runs, so that item must already be set.
            var request = new AddHitRequest(BLConstants.itemselected.InsideText);
                
            request.SuccessRequest += (object sender, SuccessResponseEventArg e) =>
            {
            };

            request.FailedRequest += (object sender, ErrorResponseEventArg e) =>
            {
            };

            await apiManager.ProcessRequest(request);
        }
        
    }

  
}
