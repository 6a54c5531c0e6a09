using System;
using UnityEngine;
 
[Serializable]
public class Cursor3D : MonoBehaviour {

    public Cursor3D() { }

    /// <summary>
    /// Places the cursor just in front of the camera at the given screen point.
    /// </summary>
    public void SetCursorPosition(Camera cam, Vector3 screenPoint) {
        Ray ray = cam.ScreenPointToRay(screenPoint);
        this.gameObject.transform.position = ray.origin + (ray.direction * 0.01f);
    }
}
