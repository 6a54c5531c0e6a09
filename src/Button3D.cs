/*
 * Shows a button's state by swapping the object's material texture, with a hover texture used only
 * while the state is Available. SetState changes the state and texture together, and the mouse
 * over and exit handlers switch between the hover and available textures.
 */
using System;
using UnityEngine;

[Serializable]
public enum ButtonState
{
    Off,
    On,
    Available
}
 
[Serializable]
public class Button3D : MonoBehaviour { 

    public Texture2D offState;
    public Texture2D onState;
    public Texture2D availableState;
    public Texture2D hoverState;
    Texture2D previousState;

    ButtonState buttonState;

    /// <summary>
    /// Buttons start Off, and Start shows offState to match.
    /// </summary>
    public Button3D() { 
        this.buttonState = ButtonState.Off;
    }
     
    public void Start() {
        this.gameObject.renderer.material.mainTexture = offState;
    }

    public ButtonState GetState() {
        return buttonState;
    }

    public void SetState(ButtonState state) {
        this.buttonState = state;
        if (this.buttonState == ButtonState.Off) 
            this.gameObject.renderer.material.mainTexture = offState;
        if (this.buttonState == ButtonState.On) 
            this.gameObject.renderer.material.mainTexture = onState;
        if (this.buttonState == ButtonState.Available) 
            this.gameObject.renderer.material.mainTexture = availableState;
    }

    public void OnMouseOver()
    {
        // Off and On buttons ignore hover, so their texture stays fixed.
        if (this.buttonState == ButtonState.Available) 
            this.gameObject.renderer.material.mainTexture = hoverState;
    }

    public void OnMouseExit()
    {
        if (this.buttonState == ButtonState.Available) 
            this.gameObject.renderer.material.mainTexture = availableState;
    }
}
