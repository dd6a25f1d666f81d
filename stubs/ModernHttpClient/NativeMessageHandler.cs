// Stand-in for ModernHttpClient's native handler: a plain HttpClientHandler.
using System.Net.Http;

namespace ModernHttpClient
{
    public class NativeMessageHandler : HttpClientHandler
    {
    }
}
