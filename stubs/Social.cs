// Stand-in for the engine's game-service sign-in. The service is not here: Authenticate always
// answers "not signed in", and the user has no name.
using System;

namespace UnityEngine
{
    public static class Social
    {
        public static readonly LocalUser localUser = new LocalUser();
    }

    public class LocalUser
    {
        public bool authenticated
        {
            get { return false; }
        }

        public string userName
        {
            get { return ""; }
        }

        public void Authenticate(Action<bool> callback)
        {
            callback(false);
        }
    }
}
