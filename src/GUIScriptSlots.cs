/*
 * The slots menu's touch handling: a touch that begins on a slot hex, found with a ray from the
 * main camera, unselects the other slots and hits that one. check is 1 while a saved slot is
 * selected, which shows MADhackTruchOff's texture.
 */
using UnityEngine;

public class GUIScriptSlots : MonoBehaviour
{
    public static GUIScriptSlots instance;
    public int check;

    private void Awake()
    {
        instance = this;
    }

    private void Update()
    {
        RaycastHit hit;
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began && Physics.Raycast(Camera.mainCamera.ScreenPointToRay(touch.position), out hit))
            {
                SlotHexButton slot = hit.collider.GetComponent<SlotHexButton>();
                if (slot && !slot.namePopup.active)
                {
                    foreach (SlotHexButton other in FindObjectsOfType(typeof(SlotHexButton)))
                    {
                        if (other != slot)
                        {
                            other.UnSelect();
                        }
                    }
                    slot.OnHit();
                }
            }
        }
    }
}
