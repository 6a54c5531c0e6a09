/*
 * Places one entry of the cameras array, chosen by index, at a given world pose.
 */
using System;

using UnityEngine;

[System.Serializable]
public class CameraManager : MonoBehaviour {

    public MultiCamera[] cameras;

    public CameraManager() {}

    /// <summary>
    /// cameraID must index cameras, or the array access throws.
    /// </summary>
    public void SetCameraTransform(int cameraID, Vector3 targetPosition, Quaternion targetRotation) {
        cameras[cameraID].transform.position = targetPosition;
        cameras[cameraID].transform.rotation = targetRotation;
    }
}
