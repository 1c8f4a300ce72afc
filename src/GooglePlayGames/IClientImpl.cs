/*
 * Declares a factory that builds the platform configuration and a token client, which can
 * optionally be reset.
 */
using GooglePlayGames;
using GooglePlayGames.Native;
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration();

        TokenClient CreateTokenClient(bool reset);
    }
}
