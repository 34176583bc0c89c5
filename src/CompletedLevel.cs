/*
 * The levels completed in the current slot: every level up to the one that Saver.GetLevel() holds
 * (-1 while none is; 0 is the tutorial).
 */
public class CompletedLevel
{
    public bool IsLevelCompleted(int level)
    {
        return level <= Saver.instance.GetLevel();
    }
}
