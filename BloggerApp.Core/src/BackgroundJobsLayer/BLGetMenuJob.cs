/*
 * Fetches the menu from the server, turns each entry into a DBMenuItem, stores it through the DB
 * manager, and announces the result on the messenger. DoJob resolves the API, DB and messenger
 * services and builds a GetMenuRequest. It attaches two local handlers to the request's
 * SuccessRequest and FailedRequest, sets the filter query, and awaits ProcessRequest. On success
 * each deserialized entry is decoded according to its EVersion and saved, and one success message
 * is published. On failure one message carrying the error text is published.
 */
using System;
using MvvmCross.Platform;
using System.Threading.Tasks;
using System.Collections.Generic;
using MvvmCross.Plugins.Messenger;
using BloggerApp.Core.Messages;
using Bloggerapp.Core.BackgroundJobsLayer;
using Newtonsoft.Json;
using System.Text;

namespace BloggerApp.Core.BackgroundJobsLayer
{
    public class BLGetMenuJob : BLJob
    {

        public BLGetMenuJob()
        {

        }

        public override string GetName()
        {
            return GetType().Name;
        }

        /// <summary>
        /// Handlers are attached to this job's own request before it is sent; a failure to build or
        /// send it reaches the error handler.
        /// </summary>
        public override async Task DoJob()
        {
            var mAPIManager = Mvx.Resolve<IAPIManagerService>();
            var mDBManager = Mvx.Resolve<IDBManagerService>();
            var mMessenger = Mvx.Resolve<IMvxMessenger>();
            // The constructor puts "1" in place of each "@" in the menu API path.
            GetMenuRequest mGetRequest = new GetMenuRequest("1");

            // Runs only for this job's request.
            void OnGetMenuSuccess(object sender, SuccessResponseEventArg e)
            {
                // A null or non-array response body makes the foreach or deserialization throw;
                // the request turns that into its FailedRequest.
                var retResultObj = JsonConvert.DeserializeObject<List<DTOGetMenu>>(e.Response);

                // Items are saved one at a time, so if a later entry throws, the entries before it
                // are already stored and no success message is published.
                foreach (var one in retResultObj)
                {
                    string displayName = string.Empty;
                    string insideText = string.Empty;
                    string imageUrl = string.Empty;

                    // Version 1 fields are used as they are. Versions 2 and 3 hold Base64-encoded
                    // UTF-8 text. For any other EVersion, including null, the display name, inside
                    // text and image URL all stay empty strings.
                    if (one.EVersion == 1)
                    {
                        displayName = one.DisplayName;
                        insideText = one.InsideText;
                        // The image URL is the server URL, then the image API path, then the guid.
                        // A null ImageGuid leaves just the prefix.
                        imageUrl = BLConstants.serverURL + BLConstants.GetImage_API + one.ImageGuid;
                    }else if (one.EVersion == 2){
                        
                        // A null InsideText stays empty. Text that isn't valid Base64 makes
                        // FromBase64String throw.
                        if (one.InsideText !=null)
                        {
                            var base64EncodedBytes = System.Convert.FromBase64String(one.InsideText);
                            insideText = System.Text.Encoding.UTF8.GetString(base64EncodedBytes, 0, base64EncodedBytes.Length);
                        }

                        imageUrl = BLConstants.serverURL + BLConstants.GetImage_API + one.ImageGuid;

                        if (one.DisplayName != null)
                        {
                            var base64EncodedBytes = System.Convert.FromBase64String(one.DisplayName);
                            displayName = System.Text.Encoding.UTF8.GetString(base64EncodedBytes, 0, base64EncodedBytes.Length);
                        }

                    } else if (one.EVersion == 3)
                    {
                        // Version 3 is decoded exactly as version 2.
                        if (one.InsideText != null)
                        {
                            var base64EncodedBytes = System.Convert.FromBase64String(one.InsideText);
                            insideText = System.Text.Encoding.UTF8.GetString(base64EncodedBytes, 0, base64EncodedBytes.Length);
                        }

                        imageUrl = BLConstants.serverURL + BLConstants.GetImage_API + one.ImageGuid;

                        if (one.DisplayName != null)
                        {

                            var base64EncodedBytes = System.Convert.FromBase64String(one.DisplayName);
                            displayName = System.Text.Encoding.UTF8.GetString(base64EncodedBytes, 0, base64EncodedBytes.Length);
                        }
                    }

                    // Id, type, Description and FromAppListedId are copied unchanged. ImageGuid
                    // receives the full image URL rather than the bare guid.
                    DBMenuItem mMenuItem = new DBMenuItem()
                    {
                        Id = one.Id,
						type = one.type,
						DisplayName = displayName,
						Description = one.Description,
						InsideText = insideText,
						ImageGuid = imageUrl,
						FromAppListedId = one.FromAppListedId,
                    };

                    mDBManager.AddMenuItem(mMenuItem);

                }

                // The published list is the raw DTO list, so listeners see the undecoded
                // DisplayName and InsideText, not the values stored above.
                ReceiveMsgMessage msg = new ReceiveMsgMessage(this, true, null, retResultObj);
                mMessenger.Publish(msg);
            }

           
            void OnGetMenuError(object sender, ErrorResponseEventArg e)
            {
                // A failure is published with the error text and a null list.
                mMessenger.Publish(new ReceiveMsgMessage(this, false, e.ErrorData, null));
            }

            // The handlers are attached before the request is sent, so they are in place when
            // ProcessRequest reports the outcome.
            mGetRequest.SuccessRequest += OnGetMenuSuccess;
            mGetRequest.FailedRequest += OnGetMenuError;
            try
            {
                // Both filters test for equality with "0" and sort ascending.
                FilterOperators mFilter1 = new FilterOperators("Status", "0", FilterOps.eq, OrderOps.asc);
                FilterOperators mFilter2 = new FilterOperators("Id", "0", FilterOps.eq, OrderOps.asc);

                List<FilterOperators> mFilter = new List<FilterOperators>();
                mFilter.Add(mFilter1);
                mFilter.Add(mFilter2);

                ListQueryObject mList = new ListQueryObject(mFilter, 20, 10);

                mGetRequest.assignParms(mList);

                await mAPIManager.ProcessRequest(mGetRequest);
            }
            catch
            {

            }

        }
    }
}
