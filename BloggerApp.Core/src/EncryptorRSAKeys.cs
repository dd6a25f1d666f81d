/*
 * Holds a public and private key pair as two strings.
 */
namespace BloggerApp.Core
{
    public class EncryptorRSAKeys
    {
        public EncryptorRSAKeys()
        {

        }

        public string PublicKey { get; set; }

        public string PrivateKey { get; set; }
    }
}
