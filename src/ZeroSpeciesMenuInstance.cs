/*
 * Puts the object carrying this component in the static instance field when it awakes; if several
 * exist, the last one to awake wins.
 */
using UnityEngine;
public class ZeroSpeciesMenuInstance : MonoBehaviour
{
    public static GameObject instance;

    private void Awake()
    {
        instance = base.gameObject;
    }
}
