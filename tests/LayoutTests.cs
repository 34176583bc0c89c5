/*
 * Checks the screen-dependent layout scripts on an 800×600 screen, as the projected point below
 * shows.
 */
using UnityEngine;
using Xunit;

public class LayoutTests : GameTest
{
    [Fact]
    public void ScreenDependentRect_sizes_and_centres_a_TextField()
    {
        TextField field = Make<TextField>("Field");
        field.rect = new Rect(10, 10, 200, 100);
        ScreenDependentRect rect = Make<ScreenDependentRect>("Layout", null, layout =>
        {
            layout.texture = field;
            layout._textureAligment = TextureAligment.middleCenter;
            layout.textureSizeMultiplier = new Vector2(0.5f, 1);
            layout.pixelOffset = new Vector2(5, 0);
        });
        // 200×100 times (0.5, 1) gives 100×100. Centring gives x = 400 − 50 + 5 = 355 and y = 300
        // − 50 = 250, already set during Make.
        Assert.Equal(new Rect(355, 250, 100, 100), field.rect);
        rect._textureAligment = TextureAligment.lowerCenter;
        rect.realtime = true;
        Host.Frame(Frame);
        // Here y counts down from the top, so lowerCenter gives 600 − 100. The size stays 100×100
        // because the multiplier is not compounded.
        Assert.Equal(new Rect(355, 500, 100, 100), field.rect);
    }

    [Fact]
    public void ScreenDependentText_pins_a_text_to_a_corner()
    {
        GUIText text = Make<ScreenDependentText>("Score", null, layout =>
        {
            layout._textureAligment = TextureAligment.upperRight;
            layout.pixelOffset = new Vector2(-10, -5);
        }).guiText;
        // Here y counts up: the corner (800, 600) plus the offset.
        Assert.Equal(new Vector2(790, 595), text.pixelOffset);
    }

    [Fact]
    public void ScreenDependentTexture_sizes_and_pins_a_texture_to_a_corner()
    {
        GUITexture texture = Make<ScreenDependentTexture>("Help", null, layout =>
        {
            layout.guiTexture.pixelInset = new Rect(0, 0, 100, 50);
            layout._textureAligment = TextureAligment.lowerRight;
            layout.textureSizeMultiplier = new Vector2(2, 1);
        }).guiTexture;
        // 100×50 times (2, 1) gives 200×50, pinned right at 800 − 200.
        Assert.Equal(new Rect(600, 0, 200, 50), texture.pixelInset);
    }

    [Fact]
    public void World_points_are_projected_onto_the_GUI()
    {
        MakeCamera();
        Transform target = new GameObject("Target").transform;
        target.position = new Vector3(1, 1, 0);
        GUIText text = Make<ScreenDependentWorldPointToGUIText>("Label", null, layout => layout.positionToCast = target).guiText;
        // Half-height 5 gives 600 / 10 = 60 pixels per unit, so (1, 1) maps to (400 + 60, 300 +
        // 60).
        Assert.Equal(new Vector2(460, 360), text.pixelOffset);
        ScreenDependentWorldPointToGUI marker = Make<ScreenDependentWorldPointToGUI>("Marker");
        marker.positionToCast = target;
        marker.guiTexture.pixelInset = new Rect(0, 0, 20, 20);
        Run(0.2f);
        Assert.Equal(new Rect(450, 350, 20, 20), marker.guiTexture.pixelInset);
    }
}
