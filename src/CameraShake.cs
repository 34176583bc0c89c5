/*
 * While shake is on, jitters this object's position after Update. Each LateUpdate adds a random
 * offset within plus or minus the amplitude on every enabled axis, then lowers the amplitude. The
 * shake stops once the amplitude goes below zero.
 */
using System;
using UnityEngine;
public class CameraShake : MonoBehaviour
{
    public float shakeAmplitude = 1f;
    public float shakeExpireTime = 1f;
    private Vector3 shakeVector;
    public bool shake;
    public bool xAxis= true;
    public bool yAxis = true;
    public bool zAxis= true;

    /// <summary>
    /// Replaces any shake in progress with the new amplitude and rate.
    /// </summary>
    public void DoShake(float amplitude, float expireTime)
    {
        this.shakeAmplitude = amplitude;
        this.shakeExpireTime = expireTime;
        this.shake = true;
    }

    private void LateUpdate()
    {
        if (this.shake)
        {
            this.RandomizeVector();
            Vector3 position = base.transform.position;
            position += this.shakeVector;
            base.transform.position = position;
            // expireTime is subtracted per second. For example, amplitude 1 with expireTime 2
            // stops after about 0.5 s.
            this.shakeAmplitude -= Time.deltaTime* this.shakeExpireTime;
            if (this.shakeAmplitude < 0f)
            {
                this.shake = false;
                this.shakeAmplitude = 0f;
            }
        }
    }

    /// <summary>
    /// An axis that is switched off keeps its previous shakeVector component, which starts at zero.
    /// </summary>
    private void RandomizeVector()
    {
        if (this.xAxis)
        {
            this.shakeVector.x = UnityEngine.Random.Range(-this.shakeAmplitude, this.shakeAmplitude);
        }
        if (this.yAxis)
        {
            this.shakeVector.y = UnityEngine.Random.Range(-this.shakeAmplitude, this.shakeAmplitude);
        }
        if (this.zAxis)
        {
            this.shakeVector.z = UnityEngine.Random.Range(-this.shakeAmplitude, this.shakeAmplitude);
        }
    }
}
