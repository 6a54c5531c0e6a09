/*
 * Orbits this transform around a target under mouse control, with yaw and clamped pitch from mouse
 * movement and distance from the scroll wheel, rebuilding the pose in LateUpdate.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MouseOrbit : MonoBehaviour {
    public Transform target;

    public float distance;

    public float xSpeed;
    public float ySpeed;

    public float yMinLimit;
    public float yMaxLimit;

    private float x;
    private float y;

    public MouseOrbit() {
        distance = 10.0F;
        xSpeed = 250.0F;
        ySpeed = 120.0F;
        yMinLimit = -20;
        yMaxLimit = 80;
    }

    public void Start () {
        Vector3 angles = transform.eulerAngles;
        x = angles.y;
        y = angles.x;

        // Make the rigid body not change rotation
        if (GetComponent(typeof(Rigidbody)))
            ((Rigidbody)GetComponent(typeof(Rigidbody))).freezeRotation = true;
    }

    public void LateUpdate () {
        // Scrolling up reduces distance, down to one unit, so the camera never reaches or passes
        // the target.
        distance = Mathf.Max(distance - Input.GetAxis("Mouse ScrollWheel"), 1f);
    
        // The 0.02 factor scales the speeds: with xSpeed 250, an axis value of 1 adds 5 degrees of
        // yaw.
        x += Input.GetAxis ("Mouse X") * xSpeed * 0.02f;
        y -= Input.GetAxis ("Mouse Y") * ySpeed * 0.02f;

        y = ClampAngle(y,yMinLimit,yMaxLimit);     
    
        Quaternion rotation = Quaternion.Euler (y,x,0);
        // Rotating the offset (0, 0, -distance) puts the camera behind the target along its own
        // forward axis, facing it.
        Vector3 position = rotation * new Vector3 (0.0f, 0f, -distance) + target.position;
        transform.rotation = rotation;
        transform.position = position;
    }

    /// <summary>
    /// Wraps once by 360 before clamping, so 370 becomes 10 and stays 10 within the default limits.
    /// </summary>
    public float ClampAngle (float angle, float min, float max) {
        if (angle < -360)
            angle += 360;
        if (angle > 360)
            angle -= 360;
        return Mathf.Clamp (angle, min, max);
    }
}
