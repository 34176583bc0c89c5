/*
 * Kept across level loads: the player's character. It counts the visits to the slots menu in this
 * run, so that the slots menu resets the character only when the player comes back to it.
 */
using UnityEngine;

public class Character : MonoBehaviour
{
    public static Character instance;
    public bool slotsMenuExchange;
    private int slotsMenuPhase;
    private string level;

    private void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    private void Update()
    {
        if (level != Application.loadedLevelName)
        {
            level = Application.loadedLevelName;
            if (level == "SlotsMenu")
            {
                slotsMenuPhase++;
            }
        }
    }

    /// <summary>How many times the slots menu has been entered in this run; 1 on the first visit.</summary>
    public int GetSlotsMenuPhase()
    {
        return slotsMenuPhase;
    }

    public void Reset()
    {
        slotsMenuExchange = false;
        slotsMenuPhase = 1;
    }
}
