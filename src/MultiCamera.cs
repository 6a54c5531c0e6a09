using UnityEngine;

// This script contains two cameras: a VR camera and a standard camera

[System.Serializable]
public class MultiCamera : MonoBehaviour {
    /// <summary>
    /// Neither camera is assigned or used here.
    /// </summary>
    private Camera standardCamera;
    private VRCamera vrCamera;

    public MultiCamera() {}
}
