using System.Collections;
using UnityEngine;

public class MADhackTruchOff : MonoBehaviour
{
    GUITexture texture;

    // Use this for initialization
    void Start()
    {
        texture = guiTexture;
    }

    // Update is called once per frame
    void Update()
    {
        if (GUIScriptSlots.instance.check == 0)
        {
            texture.enabled = false;
        }
        else
        {
            texture.enabled = true;
        }
    }
}

public class OpenUrlButton : ContinousButton
{
    public string url = "www.google.pl";

	public override void onClick ()
	{
		base.onClick ();

        StartCoroutine(openWWW());
	}

    private IEnumerator openWWW()
	{
        Application.OpenURL("http://" + url);
        Application.Quit();
		yield return null;
	}
}
