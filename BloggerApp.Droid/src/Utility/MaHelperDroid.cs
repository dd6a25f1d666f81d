/*
 * Supplies the core helper service on Android. Encryption, decryption and key generation pass
 * straight through to EncryptorRSA, the notification token is read from private shared
 * preferences, and vibration goes through the system vibrator service.
 */
using BloggerApp.Core;
using Android.Content;
using Android.OS;

namespace BloggerApp.Droid.Utility
{
	public class MaHelperDroid : IBAHelperService
	{
		public MaHelperDroid ()
		{
		}

		public string Decrypt(string text, string privateKey) {
			return EncryptorRSA.DecryptText (text, privateKey);
		}

		public string Encrypt(string text, string publicKey) {
			return EncryptorRSA.EncryptText (text, publicKey);
		}

		public EncryptorRSAKeys GenerateKeys(int keySize){
			return EncryptorRSA.GenerateKeys (keySize);
		}



		public string GetNotificationToken ()
		{
			ISharedPreferences preferences = Android.App.Application.Context.GetSharedPreferences("AppData", Android.Content.FileCreationMode.Private);
			// Returns an empty string when no DeviceId has been saved under the AppData
			// preferences.
			string deviceId = preferences.GetString("DeviceId", string.Empty);
			return deviceId;
		}
		public string GetOperatingSystem ()
		{
			return "1";
		}
		public void vibrate ()
		{
			Vibrator v = (Vibrator)Android.App.Application.Context.GetSystemService(Android.App.Application.VibratorService);
			// The argument is a duration in milliseconds.
			v.Vibrate(500);
		}

	}
}
