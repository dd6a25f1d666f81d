/*
 * Main screen activity that binds a toast property to its view model, shows an optional info
 * button, starts the Play Store rating prompt and adds a banner ad. The banner is created either
 * at once in OnCreate, when the stored FBUserToken is non-empty, or later, when a
 * ReceiveAdvTokenMessage reports success. The advshown flag keeps a second banner from being
 * added. OnResume and OnPause pass lifecycle changes on to the banner once it exists.
 */
using System;

using Android.App;
using Android.Widget;
using Android.OS;
using BloggerApp.Core.ViewModels;

using MvvmCross.Platform;
using MvvmCross.Droid.Views;
using Android.Webkit;

using Android.Content;
using Android.Runtime;
using Android.Views;

using Android.Gms.Ads;

using admobDemo.AndroidPhone.ad;
using BloggerApp.Core;

using BloggerApp.Core.Messages;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Binding.BindingContext;
using AuditApp.Android;

namespace BloggerApp.Droid.Views
{
    [Activity(Label = "View for FirstViewModel")]
    public class FirstView : MvxActivity
    {

        /// <summary>
        /// Set only after a banner has been added to the layout; a failed attempt leaves it false,
        /// so a later call can retry.
        /// </summary>
        Boolean advshown = false;
        /// <summary>
        /// Token for the ReceiveAdvTokenMessage subscription, kept so the handler can unsubscribe
        /// after its first message.
        /// </summary>
        MvxSubscriptionToken _advtokenRequestRelation;
        private AdView _bannerad;



        
        private string _toastMessage;
        /// <summary>
        /// Bound to the view model's ToastName. Each non-blank value shows a long toast; null,
        /// empty or whitespace-only values are stored without showing anything.
        /// </summary>
        public string ToastMessage
        {
            get { return _toastMessage; }
            set
            {
                _toastMessage = value;
                if (_toastMessage != null && _toastMessage.Trim().Length > 0)
                {
                    Toast.MakeText(this, _toastMessage, ToastLength.Long).Show();
                }
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);


            SetContentView(Resource.Layout.FirstView);
            
            _advtokenRequestRelation = Mvx.Resolve<IMvxMessenger>().Subscribe<ReceiveAdvTokenMessage>(OnGetAdvTokenResponse);

            BloggerApp.Core.DBUserDefaults userDefaults = Mvx.Resolve<BloggerApp.Core.IDBManagerService>().GetUserDefaults();
            if (userDefaults.FBUserToken != null && userDefaults.FBUserToken.Length > 0)
            {
                this.createAdv();
            }

            var set = this.CreateBindingSet<FirstView, BloggerApp.Core.ViewModels.FirstViewModel>();
            set.Bind<FirstView>(this).
                For(v => v.ToastMessage).
                To(vm => vm.ToastName);
            
            set.Apply();


            // The token was already set above, so this subscribes again only if that earlier call
            // returned null.
            _advtokenRequestRelation = _advtokenRequestRelation ?? Mvx.Resolve<IMvxMessenger>().Subscribe<ReceiveAdvTokenMessage>(OnGetAdvTokenResponse);

            ImageButton btnscr = FindViewById<ImageButton>(Resource.Id.btninfo);
            // BLConstants.showSource decides whether the info button appears; Gone also removes
            // its space from the layout.
            if (BloggerApp.Core.BLConstants.showSource)
                btnscr.Visibility = ViewStates.Visible;
            else
                btnscr.Visibility = ViewStates.Gone;

            btnscr.Click += (object sender, EventArgs e) =>
            {
                AlertDialog.Builder infoScrDia = new AlertDialog.Builder(this); 
                infoScrDia.SetTitle("Information");
                infoScrDia.SetMessage(BloggerApp.Core.BLConstants.sourceinfo);
                infoScrDia.SetNegativeButton("Ok", delegate(object senderAlert, DialogClickEventArgs args)
                {
                    
                });
                Dialog infoScrDiag = infoScrDia.Create();
                infoScrDiag.Show();
            };

            // The not-found handler is attached before Run, so it is already in place if Run
            // raises the event.
            AndroidPlaystoreAudit.Instance.AppStoreNotFound += (sender, e) =>
            {
                Toast.MakeText(this, "Cannot find appstore", ToastLength.Long).Show();
            };

            AndroidPlaystoreAudit.Instance.Run(this);
        }

        /// <summary>
        /// Unsubscribes before anything else, so only the first message is handled; the banner is
        /// built only when successResponse is true.
        /// </summary>
        public async void OnGetAdvTokenResponse(ReceiveAdvTokenMessage msg)
        {
            Mvx.Resolve<IMvxMessenger>().Unsubscribe<ReceiveAdvTokenMessage>(_advtokenRequestRelation);
            
            if (msg.successResponse == true)
            {  
                this.createAdv();
            }

        }

        public void createAdv()
        {
            if (!advshown)
            {
            BloggerApp.Core.DBUserDefaults userDefaults = Mvx.Resolve<BloggerApp.Core.IDBManagerService>().GetUserDefaults();
            
            try
            {
                // FBUserToken is split on ';' and only the first segment goes to the banner: "a;b"
                // gives "a", and a token without ';' is used whole. A null token or a missing
                // layout throws, and the catch swallows the exception with advshown still false.
                string[] idarr = userDefaults.FBUserToken.Split(';');
           
                _bannerad = AdWrapper.ConstructStandardBanner(this, Android.Gms.Ads.AdSize.SmartBanner, idarr[0]);
                AdWrapper.CustomBuild(_bannerad);

                LinearLayout layout = FindViewById<LinearLayout>(Resource.Id.homescreenlayoutbanner);
                layout.AddView(_bannerad);
                advshown = true;
            }
            catch (Exception e)
            {
            }
          }          
        }



        /// <summary>
        /// The banner stays null until createAdv succeeds, hence the null check here and in
        /// OnPause; both forward to the banner before calling the base method.
        /// </summary>
        protected override void OnResume()
        {
            if (_bannerad != null)
            {
                _bannerad.Resume();
            }

            base.OnResume();
        }

        protected override void OnPause()
        {
            if (_bannerad != null)
            {
                _bannerad.Pause();
            }

            base.OnPause();
        }
    }
}
