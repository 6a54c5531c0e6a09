using System;
using UnityEngine;
 
[Serializable]
public class DynamicAspectRatio : MonoBehaviour {

    public Camera mainCamera;
    public double targetWidth;
    public double targetHeight;

    double width;
    double height;

    public DynamicAspectRatio() { 
        targetWidth = 1920;
        targetHeight = 1080;
    }

    /// <summary>
    /// The visible frustum at this object's depth: with a 60 degree field of view at depth 10,
    /// height is about 11.5 and width about 20.5 at 16:9.
    /// </summary>
    public void Update() {
        double depth = Vector3.Distance(this.gameObject.transform.position, mainCamera.transform.position);
        height = 2.0d * depth * Mathf.Tan( (float) (mainCamera.fieldOfView * 0.5 * 0.017453292f));
        width = height * mainCamera.aspect;
        
        // This multiplies the current scale every frame, so the ratio compounds rather than being
        // applied once.
        this.gameObject.transform.localScale = new Vector3(
            (float) ((this.gameObject.transform.localScale.x) * (width / targetWidth)),
            (float) ((this.gameObject.transform.localScale.y) * (height / targetHeight)),
            (float) 1);
    }
}
