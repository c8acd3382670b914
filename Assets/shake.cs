using System;
using UnityEngine;

[System.Serializable]
public enum RotationAxes
{
    MouseXAndY = 0,
    MouseX = 1,
    MouseY = 2
}

[System.Serializable]
public class shake : MonoBehaviour
{
    public Vector3 originPosition;
    public Quaternion originRotation;
    public float shake_decay;
    public float shake_intensity;
    public AudioClip bulletSound;

    void OnGUI()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (shake_intensity > 0)
        {
            // Each frame offsets the camera from the stored origin, not from its current pose, so
            // offsets do not accumulate while shaking. Both are in the parent's space, so the camera
            // stays on the player as he moves.
            transform.localPosition = originPosition + UnityEngine.Random.insideUnitSphere * shake_intensity;
            transform.localRotation = new Quaternion(
            originRotation.x + UnityEngine.Random.Range(-shake_intensity, shake_intensity) * .2f,
            originRotation.y + UnityEngine.Random.Range(-shake_intensity, shake_intensity) * .2f,
            originRotation.z + UnityEngine.Random.Range(-shake_intensity, shake_intensity) * .2f,
            originRotation.w + UnityEngine.Random.Range(-shake_intensity, shake_intensity) * .2f);
            // Starting from 0.2 with a decay of 0.05, the shake lasts about four frames. Its
            // length is set in frames, not seconds.
            shake_intensity -= shake_decay;
            if (shake_intensity <= 0)
            {
                transform.localPosition = originPosition;
                transform.localRotation = originRotation;
            }
        }
    }
    public void Shake()
    {
        // The origin is captured, in the parent's space, when a shake starts. A call mid-shake
        // keeps it, so the camera is not left at an offset pose.
        if (shake_intensity <= 0)
        {
            originPosition = transform.localPosition;
            originRotation = transform.localRotation;
        }
        shake_intensity = .2f;
        shake_decay = 0.05f;
        // This replaces the AudioSource clip, so any clip previously set on that source is swapped
        // for the bullet sound.
        GetComponent<AudioSource>().clip = bulletSound;
        GetComponent<AudioSource>().Play();
    }
    public void Main()
    {
    }
}
