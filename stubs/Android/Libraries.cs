// Plain stand-ins for Google's ad service (Android.Gms.Ads) and the rating library
// (AuditApp.Android): ads print what they show; this device has no app store.
using System;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Gms.Ads
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdListener
    {
        public virtual void OnAdLoaded() { }
    }

    public class AdView : ViewGroup
    {
        public AdView(Context context) : base(context) { }

        public AdSize AdSize { get; set; }
        public string AdUnitId { get; set; }

        /// <summary>
        /// This stub only prints the ad unit id, unlike the Google ad library, which requests a
        /// banner asynchronously over the network and draws it later.
        /// </summary>
        public void LoadAd(AdRequest request) => Device.Print("[banner ad] " + AdUnitId);

        public void Resume() { }

        public void Pause() { }
    }

    public class InterstitialAd
    {
        public InterstitialAd(Context context) { }

        public string AdUnitId { get; set; }
        public bool IsLoaded { get; private set; }
        public AdListener AdListener { get; set; }

        /// <summary>
        /// This stub always marks the ad loaded and calls OnAdLoaded synchronously inside LoadAd,
        /// unlike the Google ad library, which loads asynchronously, calls the listener later and
        /// can report a load failure instead.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            IsLoaded = true;
            AdListener?.OnAdLoaded();
        }

        public void Show() => Device.Print("[full-page ad] " + AdUnitId + " shown");
    }
}

namespace AuditApp.Android
{
    public class AndroidPlaystoreAudit
    {
        public static AndroidPlaystoreAudit Instance { get; private set; } = new AndroidPlaystoreAudit();

        /// <summary>A new device start is a new process, with a new library instance.</summary>
        internal static void Reset() => Instance = new AndroidPlaystoreAudit();

        public TimeSpan TimeUntilPrompt { get; set; }
        public int UsesUntilPrompt { get; set; }
        public string RemindLaterButtonText { get; set; }
        public TimeSpan RemindLaterTimeToWait { get; set; }

        public event EventHandler AppStoreNotFound;

        public void Run(Context context) => AppStoreNotFound?.Invoke(this, EventArgs.Empty);
    }

    public partial class Resource
    {
        public partial class Id
        {
            public static int intercept_suggestion_comment;
            public static int intercept_suggestion_done;
            public static int intercept_suggestion_header;
            public static int intercept_suggestion_id;
        }

        public partial class Layout
        {
            public static int intercept_suggestion_layout;
        }

        public partial class String
        {
            public static int library_name;
        }

        public partial class Style
        {
            public static int intercept_suggestion_background;
            public static int intercept_suggestion_commentstyle;
            public static int intercept_suggestion_donebuttonstyle;
            public static int intercept_suggestion_headerstyle;
            public static int intercept_suggestion_idstyle;
        }
    }
}
