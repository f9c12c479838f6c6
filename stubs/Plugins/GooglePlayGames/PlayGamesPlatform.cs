// Stand-in for the Play Games sign-in service: nobody is signed in until a test's own call signs someone in.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();

        private readonly PlayGamesLocalUser user = new PlayGamesLocalUser();

        private PlayGamesPlatform() { }

        // The account the player would pick in the sign-in dialog, as its id token; null = the player cancels.
        public string StandIn_Account;

        // Stand-in for the player signing in with the given account's id token (null signs out).
        public void StandIn_SignIn(string idToken)
        {
            StandIn_Account = idToken;
            user.authenticated = idToken != null;
        }

        public ILocalUser localUser { get { return user; } }

        // Makes this the platform behind UnityEngine.Social, so Social.localUser is this service's user.
        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public void Authenticate(ILocalUser unused, Action<bool> callback)
        {
            user.authenticated = user.authenticated || StandIn_Account != null;
            callback?.Invoke(user.authenticated);
        }

        public string GetIdToken()
        {
            return user.authenticated ? StandIn_Account : null;
        }
    }

    public class PlayGamesLocalUser : ILocalUser
    {
        public bool authenticated { get; internal set; }
        // Nothing reads the profile; the stand-in account has none.
        public string userName { get { return ""; } }
        public string id { get { return ""; } }

        public void Authenticate(Action<bool> callback)
        {
            PlayGamesPlatform.Instance.Authenticate(this, callback);
        }
    }
}

namespace GooglePlayGames.BasicApi
{
}
