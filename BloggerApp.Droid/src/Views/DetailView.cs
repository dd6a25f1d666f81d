/*
 * Shows the detail screen and at most one full-page interstitial ad. OnCreate subscribes to
 * ReceiveAdvTokenMessage and, if a stored FBUserToken already exists, builds the ad at once.
 * Otherwise the message handler builds it once a success response arrives. The advshown flag stops
 * the second path from showing another ad.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using MvvmCross.Droid.Views;
using BloggerApp.Core;
using BloggerApp.Core.Messages;
using admobDemo.AndroidPhone.ad;
using System;
using Android.Gms.Ads;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Platform;
using admobDemo;

namespace BloggerApp.Droid.Views
{
	[Activity (Label = "View for DetailViewModel")]
	public class DetailView : MvxActivity
	{
		private bool advshown = false;
		/// <summary>
		/// Kept in a field because the MvvmCross messenger subscription lasts only while its token
		/// is held.
		/// </summary>
		private MvxSubscriptionToken _advtokenRequestRelation;
		public DetailView ()
		{
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			this.SetContentView (Resource.Layout.DetailLayout);
			TextView txtDictContent = FindViewById<TextView> (Resource.Id.textViewDetails);

			try{

				_advtokenRequestRelation = Mvx.Resolve<IMvxMessenger> ()
					.Subscribe<ReceiveAdvTokenMessage> (OnGetAdvTokenResponse);

				DBUserDefaults userDefaults = Mvx.Resolve<IDBManagerService> ().GetUserDefaults ();
				if (userDefaults.FBUserToken != null && userDefaults.FBUserToken.Length > 0) {
					createAdv ();
				}


			}catch(Exception ex){

			}
		}
	
			
		public async void OnGetAdvTokenResponse(ReceiveAdvTokenMessage msg)
		{
			try{
				// The subscription is dropped on the first message, even one without success, so
				// later messages are ignored.
				Mvx.Resolve<IMvxMessenger> ()
					.Unsubscribe<ReceiveAdvTokenMessage> (_advtokenRequestRelation);
				if(msg.successResponse){
					createAdv ();

				}
			}catch(Exception ex){

			}	
		}

		public void createAdv(){
			if (!advshown) {
				try{
					DBUserDefaults userDefaults = Mvx.Resolve<IDBManagerService> ().GetUserDefaults ();
					// With a token "a;b", split[1] is "b", the interstitial unit ID. A token with
					// no semicolon throws here, the exception is swallowed and advshown stays
					// false.
					var split = userDefaults.FBUserToken.Split (new char[]{ ';' });
					var FinalAd = admobDemo.AndroidPhone.ad.AdWrapper.ConstructFullPageAdd (this, split [1]);
					var addlistener = new admobDemo.adlistener ();
					// Loading is asynchronous, so the ad is shown from the listener rather than
					// right after the build call.
					addlistener.AdLoaded += () => {
						if (FinalAd.IsLoaded) {

							FinalAd.Show ();

						}
					};
					FinalAd.AdListener = addlistener;
					admobDemo.AndroidPhone.ad.AdWrapper.CustomBuild (FinalAd);

					// Set once the load request is sent, not when the ad appears, so a load that
					// later fails still blocks another attempt.
					advshown = true;
				}catch(Exception ex){

				}
			}
		}
	}
}
