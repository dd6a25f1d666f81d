/*
 * Plays the view model's TextDisplay URL in a WebView and adds a banner ad plus at most one
 * interstitial. Both ad unit IDs come from FBUserToken split on semicolons: part 0 is for the
 * banner and part 1 for the interstitial. If the token exists at creation, both ads are built at
 * once. Otherwise ReceiveAdvTokenMessage brings only the interstitial, and the banner is never
 * built. The banner is paused and resumed along with the activity.
 */
using Android.App;
using Android.Webkit;
using Android.Widget;
using Android.OS;
using MvvmCross.Droid.Views;
using BloggerApp.Core.ViewModels;
using Android.Gms.Ads;
using admobDemo.AndroidPhone.ad;
using System;
using MvvmCross.Platform;
using BloggerApp.Core;
using MvvmCross.Plugins.Messenger;
using BloggerApp.Core.Messages;
using admobDemo;

namespace BloggerApp.Droid.Views
{
    [Activity(Label = "View for VideoDetailViewModel")]
    public class VideoDetailView : MvxActivity
    {
		private bool banneradvshown = false;
		private AdView _bannerad;
		private bool advshown =false;
		private MvxSubscriptionToken _advtokenRequestRelation;
        public VideoDetailView()
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.SetContentView(Resource.Layout.VideoDetailLayout);
            // The cast assumes MvvmCross paired this activity with a VideoDetailViewModel. Its
            // TextDisplay is loaded as a page URL.
            var viewModel = (VideoDetailViewModel)this.ViewModel;
            var webView = FindViewById<WebView>(Resource.Id.webView1);
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.DomStorageEnabled = true;
            // A plain WebViewClient keeps link navigation inside this WebView instead of handing
            // it to a browser.
            webView.SetWebViewClient(new WebViewClient());
            webView.LoadUrl(viewModel.TextDisplay);

			//create adv
			_advtokenRequestRelation = Mvx.Resolve<IMvxMessenger> ()
				.Subscribe<ReceiveAdvTokenMessage> (OnGetAdvTokenResponse);

			DBUserDefaults userDefaults = Mvx.Resolve<IDBManagerService> ().GetUserDefaults ();
			if (userDefaults.FBUserToken != null && userDefaults.FBUserToken.Length > 0) {
				createBannerAdv ();
				createAdv ();
			}
		
        }

		public async void OnGetAdvTokenResponse(ReceiveAdvTokenMessage msg)
		{
			
				// Dropped after the first message whatever its success flag, so a failed token
				// response ends the wait.
				Mvx.Resolve<IMvxMessenger> ()
					.Unsubscribe<ReceiveAdvTokenMessage> (_advtokenRequestRelation);
				if(msg.successResponse){
					createAdv ();

				}

		}

		public void createAdv(){
			if (!advshown) {

				try {

					DBUserDefaults userDefaults = Mvx.Resolve<IDBManagerService> ().GetUserDefaults ();
					// With a token "a;b", split[1] is "b". Without a semicolon the index throws
					// and is swallowed, leaving advshown false.
					var split = userDefaults.FBUserToken.Split (new char[]{ ';' });
					var FinalAd = admobDemo.AndroidPhone.ad.AdWrapper.ConstructFullPageAdd (this, split [1]);
					var addlistener = new admobDemo.adlistener ();
					addlistener.AdLoaded += () => {
						if (FinalAd.IsLoaded) {

							FinalAd.Show ();

						}
					};
					FinalAd.AdListener = addlistener;
					admobDemo.AndroidPhone.ad.AdWrapper.CustomBuild (FinalAd);

					// Set after the load request rather than on display, so a failed load still
					// prevents a retry.
					advshown = true;
				} catch (Exception ex) {
		
				}
			}
		}

		public void createBannerAdv(){

			if (!banneradvshown) {
				try{

					DBUserDefaults userDefaults = Mvx.Resolve<IDBManagerService> ().GetUserDefaults ();
					var split = userDefaults.FBUserToken.Split (new char[]{ ';' });
					// split[0] is the whole token when it has no semicolon. SmartBanner fits the
					// banner's width to the screen.
					_bannerad = admobDemo.AndroidPhone.ad.AdWrapper.ConstructStandardBanner (this, AdSize.SmartBanner, split [0]);
					admobDemo.AndroidPhone.ad.AdWrapper.CustomBuild (_bannerad);

					// The layout needs a LinearLayout with id videodetaillayoutbanner. If the view is
					// missing, the exception is caught and banneradvshown stays false.
					var layout = (Android.Widget.LinearLayout)FindViewById (Resource.Id.videodetaillayoutbanner);
					layout.AddView (_bannerad);

					// Any earlier exception, such as a null token, skips this line and lets a
					// later call try again.
					banneradvshown = true;


				}catch(Exception ex){

				}


			}
		}

		protected override void OnResume ()
		{
			// _bannerad stays null until createBannerAdv constructs it, so activities without a
			// banner skip this call.
			if (_bannerad != null) {
				_bannerad.Resume ();
			}
			base.OnResume ();
		}

		protected override void OnPause ()
		{
			if (_bannerad != null) {
				_bannerad.Pause ();
			}
			base.OnPause ();
		}


    }
}
