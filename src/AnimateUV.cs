/*
 * Animates a sprite sheet, in the editor and at runtime, by choosing a tile from elapsed time and
 * frame rate. It then sets the shared material's main texture offset and scale to show that one
 * tile.
 */
using UnityEngine;
[ExecuteInEditMode]
public class AnimateUV : MonoBehaviour
{
    public int uvAnimationTileX = 2;
    public int uvAnimationTileY = 1;
    public float framesPerSecond = 10f;

    private void Update()
    {
        int index = ((int)(Time.time * framesPerSecond)) % (this.uvAnimationTileX * this.uvAnimationTileY);
        Vector2 size = new Vector2(1f / this.uvAnimationTileX, 1f / this.uvAnimationTileY);
        int column = index % this.uvAnimationTileX;
        int row = index / this.uvAnimationTileX;
        // With a 2x1 grid, index 1 gives column 1 and row 0, so the offset is (0.5, 0). Rows are
        // counted down from the top of the texture.
        Vector2 offset = new Vector2(column * size.x, (1f - size.y) - (row * size.y));
        base.renderer.sharedMaterial.SetTextureOffset("_MainTex", offset);
        base.renderer.sharedMaterial.SetTextureScale("_MainTex", size);
    }
}
