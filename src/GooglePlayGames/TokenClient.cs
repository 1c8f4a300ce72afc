/*
 * Declares account token access: email and access token return directly, while an ID token for a
 * server client id arrives by callback.
 */
using System;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native;
using UnityEngine;

namespace GooglePlayGames
{
    internal interface TokenClient
    {
        string GetEmail();

        string GetAccessToken();

        void GetIdToken(string serverClientId, System.Action<string> idTokenCallback);

        void SetRationale(string rationale);
    }
}
