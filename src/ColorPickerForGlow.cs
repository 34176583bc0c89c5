/*
 * Shared colours and textures on the parent of the hexagon level buttons, which read them at start
 * for glow, font and level-state tints.
 */
using UnityEngine;

public class ColorPickerForGlow : MonoBehaviour
{
    public Texture normalLevelTexture;
    public Texture unavilableLevelTexture;
    public Texture passsedLevelTexture;
    
    public Color glowColor = Color.white;
    public Color fontColor = new Color(1, 1, .6862745f, 0);
    public Color tutorialColor = Color.blue;
    public Color normalLevelColor = Color.green;
    public Color unavailableLevelColor = Color.red;
    public Color passedLevelColor = Color.gray;
}
