/*
 * Base of the GUITexture controls. It turns touches on its own GUITexture into calls: onTouchDown
 * when a touch begins on it, onMove while that touch moves, onTouchUp when it ends and onClick when
 * it ends on it. Input is read in LateUpdate, since some controls declare their own Update.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public class HUDObject : MonoBehaviour
{
    private int fingerId = -1;

    public virtual void onTouchDown()
    {
    }

    public virtual void onMove(Vector2 position)
    {
    }

    public virtual void onTouchUp()
    {
    }

    public virtual void onClick()
    {
    }

    private void LateUpdate()
    {
        foreach (Touch touch in Input.touches)
        {
            if (fingerId < 0 && touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
            {
                fingerId = touch.fingerId;
                onTouchDown();
            }
            else if (touch.fingerId == fingerId && touch.phase == TouchPhase.Moved)
            {
                onMove(touch.position);
            }
            else if (touch.fingerId == fingerId && (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled))
            {
                fingerId = -1;
                onTouchUp();
                if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
                {
                    onClick();
                }
            }
        }
    }
}
