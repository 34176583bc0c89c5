/*
 * Toggle button: each click flips state, and its GUITexture shows standard1 while off and
 * standard2 while on.
 */
using UnityEngine;

public class CheckBoxButton : HUDObject
{
    public bool state;
    public Texture standard1;
    public Texture standard2;

    protected virtual void Start()
    {
        ShowState();
    }

    public override void onClick()
    {
        base.onClick();
        state = !state;
        ShowState();
    }

    private void ShowState()
    {
        guiTexture.texture = state ? standard2 : standard1;
    }
}
