using System;
using Android.Gms.Ads;

namespace admobDemo
{
	/// <summary>
	/// Ad listener that raises AdLoaded once the ad has loaded.
	/// </summary>
	public class adlistener : AdListener
	{
		public event Action AdLoaded;

		public override void OnAdLoaded()
		{
			base.OnAdLoaded();
			AdLoaded?.Invoke();
		}
	}
}
