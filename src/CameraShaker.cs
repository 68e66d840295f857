using UnityEngine;

/// <summary>
/// Shakes the object it sits on. Each frame the last offset is taken off before a new one is put
/// on, so the shake ends with the object where it would have been without it.
/// </summary>
public class CameraShaker : MonoBehaviour
{
    float shakePower;
    float shakeDuration;
    float shakeTimeLeft;
    Vector3 shakeOffset;

    /// <summary>
    /// The offset starts at up to a tenth of power in each direction and dies away over duration
    /// seconds.
    /// </summary>
    public void ShakeCamera(float power, float duration)
    {
        shakePower = power;
        shakeDuration = duration;
        shakeTimeLeft = duration;
    }

    void Update()
    {
        transform.position = transform.position - shakeOffset;
        shakeOffset = new Vector3(0f, 0f, 0f);
        if (shakeTimeLeft > 0f)
        {
            shakeTimeLeft -= Time.deltaTime;
            float strength = 0.1f * shakePower * shakeTimeLeft / shakeDuration;
            shakeOffset = new Vector3(Random.Range(-strength, strength), Random.Range(-strength, strength), 0f);
            transform.position = transform.position + shakeOffset;
        }
    }
}
