using UnityEngine;

// 2d transparency sorting
[System.Serializable]
[ExecuteInEditMode()]
[RequireComponent(typeof(Camera))]
public class Perspective2DSortMode : MonoBehaviour { 
    /*
        Sets the transparency sort mode of the camera.
        Place on any camera.
        */
    public Perspective2DSortMode(){}
    
    // tell the camera to use orthographic transparency sorting
    public void Awake() {
        // Orthographic sorting orders transparent objects by depth along the camera axis instead
        // of by distance, so flat sprites stop flickering in perspective.
        camera.transparencySortMode = TransparencySortMode.Orthographic;
    }
}
