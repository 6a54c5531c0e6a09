using System;

using UnityEngine;

[System.Serializable]
public class InputManager : MonoBehaviour {
    // We need these for raycast
    public Camera cam;

    // We need these for pausing raycast detection, as well as setting which input
    // to interpret as true input
    public Animator animator;

    private bool inputIsEnabled;

    // Keep a sharable reference to the input state, used for passing the
    // current input state to other objects when needed
    public InputEventState inputEventState;

    // Keep a sharable reference to the current input screenPoint, used for passing the
    // current input screenPoint to other objects when needed
    // Same thing for current selected object
    private GameObject selectedGameObject;

    // Current screen point
    private Vector3 screenPoint;

    // Previous screen point
    private Vector3 previousScreenPoint;

    // Screen point delta
    private Vector3 screenPointDelta;

    public InputManager() {
        inputIsEnabled = true;
        inputEventState = InputEventState.None;
    }

    public void Update () {
        // Order matters: picking needs the screen point that CollectInput has just updated.
        if (inputIsEnabled == true) {
            CollectInput();
            DoPicking();
            InterpertInput();
        }
    }

    public void EnableInput(bool enable) {
        inputIsEnabled = enable;
    }

    public InputEventState GetInputEventState() {
        return inputEventState;
    }

    public GameObject GetSelectedGameObject() {
        return selectedGameObject;
    }

    public void CollectInput() {
        screenPoint = Input.mousePosition;
        // Delta is previous minus current, so it points against the mouse movement; only its size
        // is used below.
        screenPointDelta = previousScreenPoint - screenPoint;

        // Update input state
        if (Input.GetMouseButtonDown(0)) {
            inputEventState = InputEventState.Began;
        } else if (Input.GetMouseButtonUp(0)) {
            inputEventState = InputEventState.Ended;
        } else if (Input.GetMouseButton(0)) {
            // Movement under 0.1 pixels counts as holding still.
            if (screenPointDelta.magnitude > 0.1) {
                inputEventState = InputEventState.Moved;
            } else {
                inputEventState = InputEventState.Stationary;
            }
        }

        // Saved before the touch override, so on mobile the delta keeps tracking the mouse
        // position.
        previousScreenPoint = screenPoint;
        // Update touch events from Unity's Input API on mobile
        if ((Application.platform == RuntimePlatform.Android ||
            Application.platform == RuntimePlatform.IPhonePlayer) && Input.touchCount > 0) {
            // On Android and iOS the first touch replaces the mouse point and state.
            Touch touch = Input.GetTouch(0);
            screenPoint = touch.position;

            if (touch.phase == TouchPhase.Began) {
                inputEventState = InputEventState.Began;
            } else if (touch.phase == TouchPhase.Ended ||
                       touch.phase == TouchPhase.Canceled) {
                inputEventState = InputEventState.Ended;
            } else if (touch.phase == TouchPhase.Moved) {
                inputEventState = InputEventState.Moved;
            } else if (touch.phase == TouchPhase.Stationary) {
                inputEventState = InputEventState.Stationary;
            }
        }
    }

    public void DoPicking() {
        //Create ray from the touch input
        Ray ray = cam.ScreenPointToRay(screenPoint);
        // Debug ray is drawn 10 units long to match the raycast range below.
        Debug.DrawRay(cam.transform.position, ray.direction * 10, Color.red);

        // Create the RaycastHit object to use as a parameter
        RaycastHit hit = new RaycastHit();

        // Save the last selected object so we can pass it to the
        // drag function if we need
        if (Physics.Raycast(cam.transform.position, ray.direction, out hit, 10)) {
            selectedGameObject = hit.collider.gameObject;
        }
    }

    public void InterpertInput() {
    }
}
