/*
 * Kept across level loads: the player's progress in the current slot.
 */
using UnityEngine;

public class Head : MonoBehaviour
{
    public static Head instance;
    public CompletedLevel completedLevel = new CompletedLevel();
    public bool newGame;

    private void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public void SaveData()
    {
        Saver.instance.Save();
    }

    /// <summary>Wipes the slot's progress and saves.</summary>
    public void ResetData()
    {
        Saver.instance.ClearSlot();
        Saver.instance.Save();
    }
}
