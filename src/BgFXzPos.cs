/*
 * Each frame, keeps this object's x and y but sets its z to the parent object's z minus offset.
 */
using UnityEngine;
public class BgFXzPos : MonoBehaviour
{
    public GameObject parent;
    public float offset;

    private void Update()
    {
        Vector3 position = base.transform.position;
        position.z = this.parent.transform.position.z - this.offset;
        base.transform.position = position;
    }
}
