/*
 * An empty component whose Start and Update methods do nothing.
 */
using UnityEngine;

[System.Serializable]
public class VRCamera : MonoBehaviour{
    public VRCamera() {}

    public void Start() {
    }

    public void Update() {
    }
}
