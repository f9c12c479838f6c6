// Stand-in for the Unity engine's social sign-in (UnityEngine.Social, SocialPlatforms): keeps state, draws nothing.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile
    {
        string userName { get; }
        string id { get; }
    }

    public interface ILocalUser : IUserProfile
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void Authenticate(ILocalUser user, Action<bool> callback);
    }

    // The built-in platform: no sign-in service stands behind it, so a sign-in is refused.
    public class Local : ISocialPlatform
    {
        public sealed class LocalUser : ILocalUser
        {
            public string userName { get; internal set; } = "";
            public string id { get; internal set; } = "0";
            public bool authenticated { get; internal set; }
            public void Authenticate(Action<bool> callback) => Social.Active.Authenticate(this, callback);
        }

        readonly LocalUser user = new LocalUser();
        public ILocalUser localUser => user;

        public void Authenticate(ILocalUser u, Action<bool> callback)
        {
            // Ignores the passed user and reports a flag nothing sets, so callbacks get false;
            // Unity's Local signs the user in and reports true.
            callback?.Invoke(user.authenticated);
        }
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static class Social
    {
        static readonly Local local = new Local();
        static ISocialPlatform active;
        public static ISocialPlatform Active { get => active ?? local; set => active = value; }
        public static ILocalUser localUser => Active.localUser;
    }
}
