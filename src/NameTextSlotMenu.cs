/*
 * Shows the selected slot's name on its TextMesh.
 */
using UnityEngine;

[RequireComponent(typeof(TextMesh))]
public class NameTextSlotMenu : MonoBehaviour
{
    public void SetText(string name)
    {
        GetComponent<TextMesh>().text = name;
    }

    public void UnSetText()
    {
        GetComponent<TextMesh>().text = string.Empty;
    }
}
