/*
 * Builds the on-screen menu from menu items kept in the local store and opens a detail screen for
 * the item the user picks. On construction it loads the stored items, makes sure a user-defaults
 * record exists, starts a token job when the stored token is empty, and starts a menu download
 * when nothing is stored. Each download subscribes to a messenger reply before running its
 * background job, and the reply handler removes that subscription. The list is always rebuilt from
 * the store, never from the reply itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using EvleLix.ModelItems;
using ModernHttpClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BloggerApp.Core.Messages;
using BloggerApp.Core.BackgroundJobsLayer;




namespace BloggerApp.Core.ViewModels
{
	public class FirstViewModel : MvxViewModel
	{
		private string _appName = "Check app";
		public string AppName
		{
			get { return _appName; }
			set { SetProperty(ref _appName, value); }
		}
		/// <summary>
		/// Status text bound to the view through ToastName and set by the download flow.
		/// </summary>
		private string _toastMessage = string.Empty;
		public string ToastName
		{
			get { return _toastMessage; }
			set { SetProperty(ref _toastMessage, value);}
		}
		private bool _showSource;
		public bool ShowSource
		{
			get { return _showSource; }
			set { SetProperty(ref _showSource, value); }
		}


		public string inviteBtnTitle {get;set;}

		private MenuModelItem _selectedItem;
		public String facebookToken;

		/// <summary>
		/// A missing defaults record is saved with an empty token, so the token check below also
		/// starts FetchAdvToken on a first run.
		/// </summary>
		public FirstViewModel ()
		{
			ShowSource = BLConstants.showSource;
			LoadMenuItems();
			mMessangerService = Mvx.Resolve<IMvxMessenger> ();
			DBUserDefaults uDefaults = Mvx.Resolve<IDBManagerService> ().GetUserDefaults ();
			if (uDefaults == null) {
				uDefaults = new DBUserDefaults ();
				uDefaults.FBUserToken = string.Empty;
				Mvx.Resolve<IDBManagerService> ().UpdateUserDefaults (uDefaults);
			}
			if (uDefaults.FBUserToken == null || uDefaults.FBUserToken.Length <= 0) {
				FetchAdvToken ();
			}
			// Relies on the list set by the earlier LoadMenuItems call, which is never
			// null; the menu is downloaded only when nothing is stored locally yet.
			if (FbFriendItemSource.Count <= 0) {
				FetchMenu ();
			}
		}

		IBLJobManagerService jobManager;
		IMvxMessenger mMessangerService;
		MvxSubscriptionToken _menuRequestRelation;
		MvxSubscriptionToken _advtokenRequestRelation;

		/// <summary>
		/// The subscription is made before the job runs so a reply sent while the job executes
		/// still reaches the handler.
		/// </summary>
		public async void FetchAdvToken ()
		{
			mMessangerService = Mvx.Resolve<IMvxMessenger> ();
			jobManager = Mvx.Resolve<IBLJobManagerService> ();
			_advtokenRequestRelation = mMessangerService.Subscribe<ReceiveAdvTokenMessage> (OnGetAdvTokenResponse);
			await jobManager.ExecuteJob(typeof(BLGetAdvTokenJob));
		}

		/// <summary>
		/// Unsubscribing with the stored token makes the handler react to a single reply per
		/// request.
		/// </summary>
		public async void OnGetAdvTokenResponse (ReceiveAdvTokenMessage msg)
		{
			mMessangerService.Unsubscribe<ReceiveAdvTokenMessage> (_advtokenRequestRelation);
			if (msg.successResponse) {
			} 
		}


		List<MenuModelItem> _fbFriendItemSource;
		public List<MenuModelItem> FbFriendItemSource
		{
			get { return _fbFriendItemSource; }
			set 
			{
				_fbFriendItemSource = value;
				RaisePropertyChanged(() => FbFriendItemSource);
			}
		}

		/// <summary>
		/// A new command object is returned on every read; running it repeats the menu download.
		/// </summary>
		public IMvxCommand RefreshCommand
		{
			get
			{
				return new MvxCommand(ExecuteRefreshCommand);
			}
		}

		private void ExecuteRefreshCommand()
		{
			FetchMenu();
		}

		public void Init()
		{
		}
		 
		/// <summary>
		/// ToastName raises a change through SetProperty and is raised again by name here.
		/// </summary>
		public async void FetchMenu ()
		{
			ToastName = "Downloading. Please Wait.";
			RaisePropertyChanged("ToastName");
			mMessangerService = Mvx.Resolve<IMvxMessenger> ();
			jobManager = Mvx.Resolve<IBLJobManagerService> ();
			_menuRequestRelation = mMessangerService.Subscribe<ReceiveMsgMessage> (OnGetMenuResponse);
			await jobManager.ExecuteJob(typeof(BLGetMenuJob));
		}

		/// <summary>
		/// On success the items are read back from the store, so only the success flag of the reply
		/// is used here.
		/// </summary>
		public async void OnGetMenuResponse (ReceiveMsgMessage msg)
		{
			try {
				mMessangerService.Unsubscribe<ReceiveMsgMessage> (_menuRequestRelation);
				if (msg.successResponse) {
					LoadMenuItems ();
				} else {
					ToastName = "Unable to download. Please Restart.";
					RaisePropertyChanged("ToastName");
				}
			} catch (Exception ex) {
			}

		}

		/// <summary>
		/// Store items are mapped one to one into menu entries; assigning a new list through the
		/// property notifies the view.
		/// </summary>
		private void LoadMenuItems ()
		{
			mMessangerService = Mvx.Resolve<IMvxMessenger> ();
			List<DBMenuItem> menuItems = Mvx.Resolve<IDBManagerService>().GetAllMenuITems(0);
			List<MenuModelItem> menuList = new List<MenuModelItem> ();
			foreach (DBMenuItem obj in menuItems) {
				menuList.Add(new MenuModelItem () {
					Heading = obj.DisplayName,
					ImgUrl = obj.ImageGuid,
					Item = obj,
					Type = obj.type
				});
			}
			FbFriendItemSource = menuList;
		}
		private MvxCommand<MenuModelItem> _friendSelectedCommand;
		public IMvxCommand FriendSelectedCommand
		{
			get
			{
				// Created on first read and then reused, unlike RefreshCommand.
				return _friendSelectedCommand ?? (_friendSelectedCommand = new MvxCommand<MenuModelItem>(OnMenuItemSelected));
			}
		}

		/// <summary>
		/// The chosen item travels to the next screen through the static BLConstants.itemselected,
		/// so it is set before navigating; Type 3 opens VideoDetailViewModel and, for example, Type
		/// 1 opens DetailViewModel.
		/// </summary>
		private void OnMenuItemSelected(MenuModelItem item)
		{
			if (item.Type==3) {
				BLConstants.itemselected = item.Item;
				_selectedItem = item;
				ShowViewModel<VideoDetailViewModel>();
			}else{
				BLConstants.itemselected = item.Item;
				_selectedItem = item;
				ShowViewModel<DetailViewModel>();
			}
		}
	}
}
