/*
 * Copies this object's pose to camera 0 of the linked CameraManager on each frame it changes, so
 * an animated object can drive the camera.
 */
using UnityEngine;

[System.Serializable]
public class CameraTransitionAnimationControl : MonoBehaviour {
    public CameraManager cameraManager;

    private Vector3 previousPosition;
    private Quaternion previousRotation;

    private Animator animator;

    /*---------------------------
    Unity Methods
    ---------------------------*/

    public void Start() {
        animator = (Animator) GetComponent("Animator");
    }

    public void Update() {
        // Only frames where the pose changed reach the manager, and the stored pose is updated
        // first.
        if (transform.position != previousPosition ||
            transform.rotation != previousRotation) {
            previousPosition = transform.position;
            previousRotation = transform.rotation;

            // Without a manager the pose is still recorded, so nothing is sent until the next
            // change after one is assigned.
            if (cameraManager != null)
                cameraManager.SetCameraTransform(0, transform.position, transform.rotation);
        }
    }
}
