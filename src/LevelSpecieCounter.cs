/*
 * A level's counts of species: those left of each colour, and all there were.
 */
using UnityEngine;

public class LevelSpecieCounter : MonoBehaviour
{
    public static LevelSpecieCounter instance;
    public int red;
    public int green;
    public int blue;
    public int all_red;
    public int all_green;
    public int all_blue;

    private void Awake()
    {
        instance = this;
    }
}
