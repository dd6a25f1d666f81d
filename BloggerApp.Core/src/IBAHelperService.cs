/*
 * Platform helper contract: operating system name, vibration, sized key-pair generation, and
 * string encryption and decryption.
 */
using BloggerApp.Core.BackgroundJobsLayer;

namespace BloggerApp.Core
{
    public interface IBAHelperService
    {
        string GetOperatingSystem();
        void vibrate();

        EncryptorRSAKeys GenerateKeys(int keySize);
        string Decrypt(string text, string privateKey);
        string Encrypt(string text, string publicKey);
    }
}
