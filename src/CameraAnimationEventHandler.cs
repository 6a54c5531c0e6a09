using UnityEngine;

[System.Serializable]
public class CameraAnimationEventHandler : MonoBehaviour {
    // Callbacks to attach to an animation clip as events

    private Animator animator;

    /*---------------------------
    Unity Methods
    ---------------------------*/

    public void Start() {
        // The string lookup returns null when this object has no Animator, and the cast then keeps
        // null.
        animator = (Animator) GetComponent("Animator");
    }

    /// <summary>
    /// Both handlers are empty, so animation events routed here have no effect yet.
    /// </summary>
    public void HandleAnimationEventByType(AnimationEventType animationEventType) { }

    public void HandleAnimationEventByName(string animationEventName) { }
}
