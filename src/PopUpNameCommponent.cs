/*
 * The name popup of the slots menu; it remembers the slot that opened it.
 */
using UnityEngine;

public class PopUpNameCommponent : MonoBehaviour
{
    public SlotHexButton slotButton;

    public void SetSlotButton(SlotHexButton button)
    {
        slotButton = button;
    }
}
