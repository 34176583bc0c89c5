using UnityEngine;
/// <summary>
/// Steps through a grid of tiles on the shared material, so every user of that material animates
/// together.
/// </summary>
[ExecuteInEditMode]
public class AnimateUV : MonoBehaviour
{
    public int uvAnimationTileX = 2;
    public int uvAnimationTileY = 1;
    public float framesPerSecond = 10f;

    private void Update()
    {
        // Frame index wraps over all tiles; e.g. 2x1 at 10 fps alternates tiles every 0.1s.
        int num = ((int)(Time.time * framesPerSecond)) % (this.uvAnimationTileX * this.uvAnimationTileY);
        Vector2 vector = new Vector2(1f / this.uvAnimationTileX, 1f / this.uvAnimationTileY);
        int num2 = num % this.uvAnimationTileX;
        int num3 = num / this.uvAnimationTileX;
        // Rows count from the top, as UV v grows upward.
        Vector2 offset = new Vector2(num2 * vector.x, (1f - vector.y) - (num3 * vector.y));
        base.renderer.sharedMaterial.SetTextureOffset("_MainTex", offset);
        base.renderer.sharedMaterial.SetTextureScale("_MainTex", vector);
    }
}
