/*
 * Detail screen view model that copies the image reference and text of the item in
 * BLConstants.itemselected into bindable properties during construction. It then starts a
 * background job that records a hit. SetProperty raises change notifications so bound views
 * refresh.
 */
using BloggerApp.Core.BackgroundJobsLayer;
using EvleLix.ModelItems;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.IoC;

namespace BloggerApp.Core.ViewModels
{
    public class VideoDetailViewModel : MvxViewModel
    {
        MenuModelItem _item;
        string _textDisplay = string.Empty;
        string _imgUrl = string.Empty;

        public VideoDetailViewModel()
        {
            ImageUrlDisplay = BLConstants.itemselected.ImageGuid;
            // Literal backslash-n pairs in the stored text become real line breaks, so "a\\nb"
            // displays on two lines.
            TextDisplay = BLConstants.itemselected.InsideText.Replace("\\n", "\n");
            AddHit();
        }

        public MenuModelItem Item
        {
            get { return _item; }
            set { SetProperty(ref _item, value); }
        }

        public string TextDisplay
        {
            get { return _textDisplay; }
            set { SetProperty(ref _textDisplay, value); }
        }

        public string ImageUrlDisplay
        {
            get { return _imgUrl; }
            set { SetProperty(ref _imgUrl, value); }
        }

        public void Init()
        {
        }

        /// <summary>
        /// The constructor calls this without awaiting, so it returns before the job finishes.
        /// </summary>
        public async void AddHit()
        {
            var jobManager = Mvx.Resolve<IBLJobManagerService>();
            await jobManager.ExecuteJob(typeof(BLAddHitJob));
        }

    }

}
