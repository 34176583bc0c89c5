/*
 * Push button: a HUDObject whose subclasses act on onClick.
 */
using UnityEngine;

public class ContinousButton : HUDObject
{
    public virtual void Start()
    {
    }
}
