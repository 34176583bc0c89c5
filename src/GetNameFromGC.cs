/*
 * The local player's name from the game service's sign-in; empty while nobody is signed in.
 */
using UnityEngine;

public class GetNameFromGC : MonoBehaviour
{
    public static GetNameFromGC instace;
    public string playerName = string.Empty;

    private void Awake()
    {
        instace = this;
        Social.localUser.Authenticate(delegate
        {
            if (Social.localUser.authenticated)
            {
                playerName = Social.localUser.userName;
            }
        });
    }
}
