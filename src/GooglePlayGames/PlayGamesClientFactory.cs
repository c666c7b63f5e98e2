/*
 * Picks the Play Games client for the current runtime: a DummyClient inside the Unity editor,
 * otherwise a NativeClient built from the given configuration and a new AndroidClient.
 */
using GooglePlayGames.BasicApi;
using GooglePlayGames.Android;
using GooglePlayGames.Native;
using GooglePlayGames.OurUtils;

namespace GooglePlayGames
{
    internal class PlayGamesClientFactory
    {
        internal static IPlayGamesClient GetPlatformPlayGamesClient(PlayGamesClientConfiguration config)
        {
            if (UnityEngine.Application.isEditor){
                Logger.d("Creating IPlayGamesClient in editor, using DummyClient.");
                return new DummyClient();
            } else {
                Logger.d("Creating Android IPlayGamesClient Client");

                return new NativeClient(config, new AndroidClient());
            }
        }
    }
}
