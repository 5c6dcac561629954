/*
 * Positions this object's GUITexture in Start, sizing its pixel inset as fractions of the current
 * screen.
 */
using UnityEngine;
using System;

[Serializable]
public class introtexture : MonoBehaviour
{
    private GUITexture introTex;
    public Texture2D bigTexture;

    public virtual void  Start (){
        introTex = (GUITexture)GetComponent(typeof(GUITexture));
        // At 1280x720 this gives x ≈ -150, y = 150, width ≈ 768 and height = 384.
        introTex.pixelInset = new Rect(- (Screen.width / 8.54f), Screen.height / 4.8f, Screen.width / 1.667f, Screen.height / 1.875f);
    }

    public virtual void  Main (){
    }
}
