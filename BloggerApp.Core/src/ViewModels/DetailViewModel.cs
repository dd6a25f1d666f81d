/*
 * View model for the detail screen. On construction it copies the image and text of
 * BLConstants.itemselected into bindable properties. It then starts the hit job, so each
 * construction records one hit.
 */
using BloggerApp.Core.BackgroundJobsLayer;
using EvleLix.ModelItems;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace BloggerApp.Core.ViewModels
{
    public class DetailViewModel : MvxViewModel
    {
        private MenuModelItem _item;
       private string _textDisplay = string.Empty;
        private string _imgUrl = string.Empty;

        public DetailViewModel()
        {
            ImageUrlDisplay = BLConstants.itemselected.ImageGuid;
            // Turns literal backslash-n pairs into real line breaks: the stored text a\nb shows on
            // two lines. itemselected must be set before construction.
            TextDisplay = BLConstants.itemselected.InsideText.Replace("\\n", "\n");
            AddHit();
        }

        public MenuModelItem Item
        {
            get { return _item; }
            // SetProperty raises a change notification only when the value differs.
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
        /// The constructor does not await this call, so it returns before the job finishes.
        /// </summary>
        async public void AddHit()
        {
            var jobManager = Mvx.Resolve<IBLJobManagerService>();
            await jobManager.ExecuteJob(typeof(BLAddHitJob));
        }
    }
}
