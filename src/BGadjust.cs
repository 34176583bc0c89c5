/*
 * Each frame, tints the background material and two effect materials. It blends between the out
 * and in colours according to this object's z position.
 */
using UnityEngine;
public class BGadjust : MonoBehaviour
{
    private float blendFactor;
    public GameObject background;
    public GameObject bgFX1;
    public GameObject bgFX2;
    private Material BG;
    private Color currColor;
    private Color currFXColor;
    public Color inColor;
    public Color inFXColor;
    public Color outColor;
    public Color outFXColor;

    private void Start()
    {
        // renderer.material gives this renderer its own material instance, so the colour changes
        // do not reach other objects.
        this.BG = this.background.renderer.material;
    }

    private void Update()
    {
        // z = -10 gives 0 (out colours) and z = 190 gives 1 (in colours); Color.Lerp clamps
        // factors outside that range.
        this.blendFactor = (base.transform.position.z + 10f) * 0.005f;
        this.currColor = Color.Lerp(this.outColor, this.inColor, this.blendFactor);
        this.currFXColor = Color.Lerp(this.outFXColor, this.inFXColor, this.blendFactor);
        this.BG.SetColor("_Color", this.currColor);
        this.bgFX1.renderer.material.SetColor("_TintColor", this.currFXColor);
        this.bgFX2.renderer.material.SetColor("_TintColor", this.currFXColor);
    }
}
