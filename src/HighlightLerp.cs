/*
 * Pulses the alpha of a green color between 0 and 1 over duration seconds. It writes that color to
 * the outline while LerpMaterial is on, and to the main color when alwaysLerp is set.
 */
using System;
using UnityEngine;
 
[Serializable]
 public class HighlightLerp : MonoBehaviour { 

    protected bool isLerping = false;

    public bool alwaysLerp = false;

    protected float duration = 0.5f;
    protected Color noAlpha = new Color(0f, 1f, 0f, 0f);
    protected Color fullAlpha = new Color(0f, 1f, 0f, 1f);

    public void Update() {
        float lerp = Mathf.PingPong(Time.time, duration) / duration;
        Color colorLerp = Color.Lerp(noAlpha, fullAlpha, lerp);
        
        if (isLerping)
           this.renderer.material.SetColor("_OutlineColor", colorLerp);

        if (alwaysLerp)
            this.renderer.material.SetColor("_Color", colorLerp);
    }

    public void LerpMaterial(bool isOn) {
        this.isLerping = isOn;

        // Turning off clears the outline to transparent, because Update stops writing it.
        if (!isOn) {
            this.renderer.material.SetColor("_OutlineColor", noAlpha);
        }
    }
}
