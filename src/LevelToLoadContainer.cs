/*
 * Kept across level loads: names the level that LOADER loads next.
 */
using UnityEngine;

public class LevelToLoadContainer : MonoBehaviour
{
    public static LevelToLoadContainer instance;
    public string level;

    private void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }
}
