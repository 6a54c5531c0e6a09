using System;
using UnityEngine;
 
[Serializable]
public class Cursor3D : MonoBehaviour {

    public Cursor3D() { }

    /// <summary>
    /// Places the cursor just in front of the camera at the given screen point.
    /// </summary>
    public void SetCursorPosition(Camera cam, Vector3 screenPoint) {
        Ray mouseCoord = cam.ScreenPointToRay(screenPoint);
        this.gameObject.transform.position = mouseCoord.origin + (mouseCoord.direction * 0.01f);
    }
}
