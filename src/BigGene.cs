/*
 * Colours the pair of child mesh renderers that belong to a 1-based ball number.
 */
using UnityEngine;
public class BigGene : MonoBehaviour
{
    private MeshRenderer[] renderers;

    public void SetBigBallColor(int numer, Color color)
    {
        if (this.renderers == null)
        {
            this.renderers = base.GetComponentsInChildren<MeshRenderer>();
        }
        // Ball 1 maps to renderers 0 and 1, and ball 3 maps to 4 and 5. The child renderers are
        // fetched on the first call and reused afterwards.
        numer--;
        numer *= 2;
        this.renderers[numer].material.SetColor("_Color", color);
        this.renderers[numer + 1].material.SetColor("_Color", color);
    }
}
