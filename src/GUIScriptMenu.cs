/*
 * The level select's touch handling, on the root of the hexagon level buttons: a touch that begins
 * on a hex, found with a ray from the main camera, plays that level when it is selected, else arms
 * its shadow fade and selects it.
 */
using UnityEngine;

public class GUIScriptMenu : MonoBehaviour
{
    private void Update()
    {
        RaycastHit hit;
        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began && Physics.Raycast(Camera.mainCamera.ScreenPointToRay(touch.position), out hit))
            {
                HexagonButton hex = hit.collider.GetComponent<HexagonButton>();
                if (hex && hex.IsSelected)
                {
                    hex.PlayLevel();
                }
                else if (hex)
                {
                    hex.SetFadeShadow();
                    hex.Select();
                }
            }
        }
    }
}
