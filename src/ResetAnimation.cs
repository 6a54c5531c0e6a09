using UnityEngine;

/*
    * Resets the animation to the one we want, in case it's not
    * Needed because the object is activated in the editor with the other animation set
    */
[System.Serializable]
public class ResetAnimation : MonoBehaviour {

    public InputManager inputManager;

    // Play the animation if we're in this state
    public string stateToRestOn;

    // Play this animation
    public string animationName;

    public ResetAnimation() {}

    public void Update() {
        // Play restarts the animation on every frame the state matches, holding it at its start
        // until the state changes.
        if (inputManager.animator.GetCurrentAnimatorStateInfo(0).IsName(stateToRestOn)) {
            // Uses the Animator on this object, not the input manager's Animator that is read for
            // the state.
            Animator animator = (Animator) gameObject.GetComponent("Animator");

            animator.Play(animationName);
        }
    }
}
