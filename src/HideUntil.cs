using UnityEngine;

/*
 * Hide the specified object until the animator is in the state we want
 * Deactivates all the renderers so that the object becomes invisible, effectively
 * Place object underneath object
 */
[System.Serializable]
public class HideUntil : MonoBehaviour {
    public InputManager inputManager;

    // Hide the object while in this state
    public string stateToHideOn;

    // Show the object while in this state
    public string stateToShowOn;

    public HideUntil() {}

    /// <summary>
    /// Renderers are left as they are in any other state, so visibility holds until the next
    /// matching state.
    /// </summary>
    public void Update() {
        // Both checks run every frame, so if the two state names match, the show check runs second
        // and wins.
        if (inputManager.animator.GetCurrentAnimatorStateInfo(0).IsName(stateToHideOn)) {
            // Children are fetched again each frame, so renderers added later are also affected.
            Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>();
            foreach (Renderer currentRenderer in renderers) {
                currentRenderer.enabled = false;
            }
        }

        if (inputManager.animator.GetCurrentAnimatorStateInfo(0).IsName(stateToShowOn)) {
            Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>();
            foreach (Renderer currentRenderer in renderers) {
                currentRenderer.enabled = true;
            }
        }
    }
}
