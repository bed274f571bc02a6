/*
 * At startup, replaces this object's GUI texture with textMac on any platform other than iPhone or
 * Android.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadHelp : MonoBehaviour
{
    public Texture textIphone;

    public Texture textMac;

    public virtual void Start()
    {
        // On iPhone or Android the texture already assigned to the object is left unchanged.
        if (Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.Android)
            this.gameObject.guiTexture.texture = textMac;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
