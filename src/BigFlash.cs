/*
 * Runs a single flash on a GUITexture through three timed phases: fade in, hold, fade out. DoFlash
 * starts a flash only when no phase flag is set. Update advances the one active phase, whose
 * counter rises from 0 to 1 at its speed per second and then hands over to the next flag. Alpha
 * peaks at 0.5. When the fade out ends, the texture is hidden and, with autoDestruct, the object
 * is destroyed.
 */
using System;
using UnityEngine;
[RequireComponent(typeof(GUITexture))]
public class BigFlash : MonoBehaviour
{
    private bool fadedB;
    private bool fadeInB;
    public float fadedSpeed = 1f;
    private bool fadeOutB;
    public bool autoStart;
    public bool autoDestruct;
    private float fadeIn;
    public float fadeInSpeed = 1f;
    private float faded;
    private float fadeOut;
    public float fadeOutSpeed = 1f;
    private GUITexture ourGuiTexture;

    public void DoFlash()
    {
        // Calls made while any phase runs are ignored, so a flash cannot be restarted midway.
        // DoFlash uses the texture cached in Start, so it has to be called after Start.
        if (!(this.fadeInB || this.fadedB || this.fadeOutB))
        {
            this.ourGuiTexture.enabled = true;
            this.fadeInB = true;
            this.fadeIn = 0f;
            this.faded = 0f;
            this.fadeOut = 0f;
        }
    }

    private void Start()
    {
        // Detaching from the parent stops the flash from following the parent's transform.
        base.transform.parent = null;
        base.transform.position = Vector3.zero;
        this.ourGuiTexture = base.guiTexture;
        if (this.autoStart)
        {
            this.DoFlash();
        }
    }

    private void Update()
    {
        if (this.fadeInB)
        {
            this.fadeIn += this.fadeInSpeed * Time.deltaTime;
            // The clamp keeps alpha from passing 0.5. For example, with fadeInSpeed 2 the full
            // level is reached after about 0.5 s.
            if (this.fadeIn >= 1f)
            {
                this.fadeIn = 1f;
            }
            Color color = this.ourGuiTexture.color;
            color.a = this.fadeIn * 0.5f;
            this.ourGuiTexture.color = color;
            if (this.fadeIn >= 1f)
            {
                this.fadeIn = 0f;
                this.fadeInB = false;
                this.fadedB = true;
            }
        }
        else if (this.fadedB)
        {
            // The hold keeps alpha at 0.5 for about 1/fadedSpeed seconds.
            this.faded += this.fadedSpeed * Time.deltaTime;
            if (this.faded >= 1f)
            {
                this.faded = 1f;
            }
            Color color = this.ourGuiTexture.color;
            color.a = 0.5f;
            this.ourGuiTexture.color = color;
            if (this.faded >= 1f)
            {
                this.faded = 0f;
                this.fadedB = false;
                this.fadeOutB = true;
            }
        }
        else if (this.fadeOutB)
        {
            this.fadeOut += this.fadeOutSpeed * Time.deltaTime;
            if (this.fadeOut >= 1f)
            {
                this.fadeOut = 1f;
            }
            Color color = this.ourGuiTexture.color;
            // Alpha falls from 0.5 to 0 as fadeOut goes from 0 to 1.
            color.a = (1f - this.fadeOut) * 0.5f;
            this.ourGuiTexture.color = color;
            if (this.fadeOut >= 1f)
            {
                this.fadeOut = 0f;
                this.fadeOutB = false;
                this.ourGuiTexture.enabled = false;
                if (this.autoDestruct)
                {
                    UnityEngine.Object.Destroy(base.gameObject);
                }
            }
        }
    }
}
