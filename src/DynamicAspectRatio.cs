/*
 * Each frame, rescales the object so its size follows the camera's visible area at the object's
 * current distance.
 */
using System;
using UnityEngine;
 
[Serializable]
public class DynamicAspectRatio : MonoBehaviour {

    public Camera mainCamera;
    public double targetWidth;
    public double targetHeight;

    double width;
    double height;
    Vector3 startScale;

    public DynamicAspectRatio() { 
        targetWidth = 1920;
        targetHeight = 1080;
    }

    public void Start() {
        startScale = this.gameObject.transform.localScale;
    }

    public void Update() {
        double depth = Vector3.Distance(this.gameObject.transform.position, mainCamera.transform.position);
        // Visible height at distance d is 2·d·tan(fov/2). For example, d=10 with a 60° field of
        // view gives about 11.55, and width is that times the aspect ratio.
        height = 2.0d * depth * Mathf.Tan( (float) (mainCamera.fieldOfView * 0.5 * Mathf.Deg2Rad));
        width = height * mainCamera.aspect;
        
        this.gameObject.transform.localScale = new Vector3(
            (float) (startScale.x * (width / targetWidth)),
            (float) (startScale.y * (height / targetHeight)),
            1f);
    }
}
