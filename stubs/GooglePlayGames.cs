// Stand-in for the Google Play Games plugin pieces PlayGamesClientFactory uses: the two clients
// are empty, Logger.d prints.
using System;

namespace GooglePlayGames.BasicApi
{
    public interface IPlayGamesClient
    {
    }

    public struct PlayGamesClientConfiguration
    {
    }

    public class DummyClient : IPlayGamesClient
    {
    }
}

namespace GooglePlayGames.Android
{
    public class AndroidClient
    {
    }
}

namespace GooglePlayGames.Native
{
    public class NativeClient : GooglePlayGames.BasicApi.IPlayGamesClient
    {
        public NativeClient(GooglePlayGames.BasicApi.PlayGamesClientConfiguration configuration, GooglePlayGames.Android.AndroidClient client)
        {
        }
    }
}

namespace GooglePlayGames.OurUtils
{
    public static class Logger
    {
        public static void d(string message)
        {
            Console.WriteLine(message);
        }
    }
}
