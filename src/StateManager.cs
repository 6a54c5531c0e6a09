/*
 * Runs a click-driven hybrid-vehicle safety walkthrough as one state machine held in the public
 * state field. Start picks the entry step, camera pose and button states from simulationID, and
 * hides props that module doesn't start with. Update then runs once per frame. It asks
 * inputManager for the object under a fresh click, toggles fullscreen, and executes the block
 * matching state. Each block either reacts to a click (Next, Previous, Restart or a named scene
 * object) by moving state up or down STATE's numbering, or, on frames without a click, redraws
 * that step's text, highlights, cursor, buttons and animator flags.
 */
using UnityEngine;

/// <summary>
/// Most public fields are scene references assigned in the Inspector. Start and Update dereference
/// them without null checks; servicePlugAsKey is checked in one place. A reference left unassigned
/// for a step that is reached throws a NullReferenceException, and the rest of that frame's Update
/// is skipped.
/// </summary>
public class StateManager : MonoBehaviour
{
	public int simulationNumber;
	// Variables
	public InputManager inputManager;
	protected GameObject selectedGameObject;
	/// <summary>
	/// Scratch handle shared by all steps. The blocks here fetch it with GetComponent from a
	/// specific object right before calling SetBool or Play on it, rather than reusing what an
	/// earlier frame left in it. Keep that habit when adding steps, since a step can be entered
	/// from either direction.
	/// </summary>
	protected Animator selectedAnimator;
	
	// Public
	public Button3D nextButton;
	/// <summary>
	/// Next and Previous act only while GetState reports Available. Steps that need a highlighted
	/// object clicked set Next to Off in their display, so the object click is the way forward
	/// there. Module entry steps get Previous set to Off, either by Start or by their own display,
	/// so the lesson can't drop below its entry state.
	/// </summary>
	public Button3D previousButton;
	/// <summary>
	/// Kept hidden and Off until a module-complete step shows it. The Previous handler of such a
	/// step hides it again and re-shows the next button.
	/// </summary>
	public Button3D restartButton;
	/// <summary>
	/// Overwritten by the current step's display branch on every frame without a fresh click, so
	/// text set anywhere else lasts only until the next such frame.
	/// </summary>
	public TextMesh instructionText;
	
	// HVign States.
	public STATE state = STATE.CAMERA_ONE_ONE;
	
	/// <summary>
	/// Visible while on the second to fourth intro steps. ONE_TWO's display turns it on. It is
	/// turned off when stepping back to ONE_ONE or forward into ONE_FIVE, and ONE_FIVE's back
	/// handler turns it on again.
	/// </summary>
	public GameObject priusMotor;
	
	// Setup Safely
	public GameObject trunk;
	public GameObject trunkCover;
	/// <summary>
	/// 12 V battery ground lead. Its Animator takes the Loosen Bolt, Lift and Previous bools during
	/// FOUR_TWO and FOUR_THREE. Start deactivates it for simulationID 1 and 4.
	/// </summary>
	public GameObject negativeGround;
	/// <summary>
	/// Orange plug on the traction battery. Its Animator takes Slide, Rotate, Pull and Previous
	/// across FIVE_TWO to FIVE_FOUR, one bool per click. Start deactivates it for simulationID 1.
	/// </summary>
	public GameObject servicePlug;
	/// <summary>
	/// Its Animator is driven with Make Visible, Lower, Rotate, Lift and Previous through the SIX
	/// steps. SEVEN_ONE's display deactivates it on each of its frames, so the handlers that lead
	/// back into the SIX steps reactivate it before touching its Animator.
	/// </summary>
	public GameObject servicePlugAsKey;
	/// <summary>
	/// Plate whose Animator takes Unbolt, Lift and Previous in SEVEN_ONE and SEVEN_TWO. The
	/// Previous handlers of SEVEN_TWO and EIGHT_ONE switch its collider back on, after SEVEN_TWO's
	/// lift has switched off the collider of the clicked plate.
	/// </summary>
	public GameObject protectiveCover;
	/// <summary>
	/// Its Animator takes Unbolt, Lift and Previous in EIGHT_EIGHT and EIGHT_NINE. Its transform's
	/// y is the reference height for placing wireWrap1 and wireWrap2.
	/// </summary>
	public GameObject hvPowerLines;
	/// <summary>
	/// Its Animator takes Unplug in NINE_ONE and is reset by playing Stationary ECU Cables.
	/// </summary>
	public GameObject ecuCables;
	/// <summary>
	/// Highlight and reset targets for the two hold-down bolts in TEN_ONE. The click handler
	/// matches the object names TractionBattery_Bolt4 and TractionBattery_Bolt5. The reset code
	/// pairs this field with the Bolt 4 animation state and the next field with the Bolt 5 state.
	/// </summary>
	public GameObject tractionBatteryBolt1;
	public GameObject tractionBatteryBolt2;
	/// <summary>
	/// Multimeter shown for the HV-side and inverter-side readings (EIGHT_FIVE, EIGHT_SEVEN,
	/// THIRTEEN_FIVE) and hidden when leaving them.
	/// </summary>
	public GameObject multimeter;
	/// <summary>
	/// Inverter assembly whose Animator takes Unbolt, Remove and Previous in the THIRTEEN steps.
	/// </summary>
	public GameObject inverter;
		
	// Battery Specs
	public GameObject batteryLabels;
	/// <summary>
	/// Shown by THREE_ONE and hidden by THREE_TWO's display. TEN_ONE shows it again on completion
	/// and when stepping back out of that step.
	/// </summary>
	public GameObject batterySpecs;
	/// <summary>
	/// Plain material used to clear a highlight. Un-highlighting assigns this to each active
	/// renderer under the object, whatever material that renderer had before it was highlighted.
	/// </summary>
	public Material batteryMaterial;
	/// <summary>
	/// Pulsing highlight material. Highlighted renderers are switched to it, and its _OutlineColor
	/// and _Color are then written through sharedMaterial. Objects highlighted at the same time
	/// therefore pulse together.
	/// </summary>
	public Material batteryOutlineMaterial;
	public Material wireWrapMaterial;
		
	// Icons
	public GameObject multimeterIcon;
	/// <summary>
	/// Toggled on while a step shows the HV-side or inverter-side multimeter, and off for the 12 V
	/// readings.
	/// </summary>
	public GameObject multimeterIcon2;
	public GameObject screwdriverIcon;
	public GameObject wrenchIcon;
	/// <summary>
	/// Shown by THREE_TWO's display and hidden when that step is left in either direction.
	/// </summary>
	public GameObject nonInsulatedWrenchIcon;
	public GameObject glassesIcon;
	public GameObject glovesIcon;
	/// <summary>
	/// One icon whose mainTexture is swapped per step (wrench, glasses, dashboard image) instead of
	/// one icon per tool.
	/// </summary>
	public GameObject toolsIcon;
	
	public Texture2D multimeterImage;
	public Texture2D screwdriverImage;
	public Texture2D wrenchImage;
	public Texture2D glassesImage;
	public Texture2D glovesImage;
	public Texture2D dashImage;
	
	// Tools
	private bool isBolt1Removed = false;
	/// <summary>
	/// Together with isBolt1Removed, set by clicking the two bolts in TEN_ONE; the module completes
	/// once both are true. TEN_ONE's Previous handler clears both, and a scene reload brings them
	/// back to false.
	/// </summary>
	private bool isBolt2Removed = false;
	
	// Protect Yourself
	public GameObject gloves;
	/// <summary>
	/// Shown by ELEVEN_FIVE's display and hidden when stepping back from that step.
	/// </summary>
	public GameObject overGloves;
	/// <summary>
	/// Shown in ELEVEN_FOUR. It is hidden by ELEVEN_FIVE's display or by stepping back to
	/// ELEVEN_THREE.
	/// </summary>
	public GameObject head;
		
	// Particle Emitter
	public ParticleSystem leak;
	
	// Voltage Check
	public GameObject twelveVoltBatteryIcon;
	/// <summary>
	/// Wire-wrap props, activated when the HV lines are lifted in EIGHT_NINE. They are deactivated
	/// by NINE_ONE's click or by stepping back from either step.
	/// </summary>
	public GameObject wireWrap1;
	public GameObject wireWrap2;
	
	// Adjusting State
	public GameObject inverterPlate;
	/// <summary>
	/// Start deactivates this for each simulationID except 4; for 4 it deactivates hood instead.
	/// </summary>
	public GameObject underHood;
	public GameObject hood;
	
	// Multimeters
	public GameObject multimeter2;
	/// <summary>
	/// Multimeter for the 12 V battery readings (EIGHT_FOUR, EIGHT_SIX, THIRTEEN_FOUR,
	/// THIRTEEN_SIX).
	/// </summary>
	public GameObject multimeter3;
	/// <summary>
	/// Start deactivates the leads for simulationID 0 and 2.
	/// </summary>
	public GameObject multimeterLeads;
			
	// Cursors
	public Texture2D wrenchCursor;
	/// <summary>
	/// Tool cursors are applied with CursorMode.ForceSoftware, usually by the display branch of the
	/// step that names the tool. Passing null with Vector2.zero puts the default cursor back.
	/// </summary>
	public Texture2D nonInsulatedWrenchCursor;
	public Texture2D screwdriverCursor;
	public Texture2D multimeterCursor;
	public Texture2D glovesCursor;
	/// <summary>
	/// One hotspot is used for every tool cursor set here, so the tool textures need their active
	/// point at the same pixel offset.
	/// </summary>
	public Vector2 cursorHotSpot;
	
	/// <summary>
	/// Chooses the module Start sets up: 0 and 2 begin at ONE_ONE, 1 at SIX_ONE, 3 at ELEVEN_ONE
	/// and 4 at TWELVE_ONE. Only Start reads it; after that, steps are reached only by moving
	/// state.
	/// </summary>
	public int simulationID;
	
	/// <summary>
	/// Runs once before the first Update. The per-ID blocks assign state directly instead of going
	/// through a step's handlers, so the entry step's camera and buttons are arranged here. An ID
	/// outside 0 to 4 plays no camera state and leaves state as serialized. The icon dimming, leak
	/// stop and hood choice still run for it.
	/// </summary>
	public void Start ()
	{
		// Icons start at 0.1 grey. Later steps raise specific ones to 0.5 or 1 through Dim.
		Dim(multimeterIcon, new Color (.1f, .1f, .1f, 1f));
		Dim(screwdriverIcon, new Color (.1f, .1f, .1f, 1f));
		Dim(wrenchIcon, new Color (.1f, .1f, .1f, 1f));
		Dim(glassesIcon, new Color (.1f, .1f, .1f, 1f));
		Dim(glovesIcon, new Color (.1f, .1f, .1f, 1f));
		
		// HV Speculum
		if (simulationID == 0) {
			// Camera
			inputManager.animator.Play("Static Camera 1");
			// Assigning here overrides any value the Inspector serialized for the public state
			// field.
			state = STATE.CAMERA_ONE_ONE;
			
			// Buttons
			nextButton.SetState(ButtonState.Available);
			// ONE_ONE's display doesn't set the buttons itself. The entry step therefore relies on
			// this setup, and on ONE_TWO's back handler, for Next Available and Previous Off.
			previousButton.SetState(ButtonState.Off);
			
			// MultimeterLeads
			multimeterLeads.SetActive(false);
		}
		
		// Protective Plate
		if (simulationID == 1) {
			// Camera
			inputManager.animator.Play("Static Camera 6");
			// Module 1 enters at SIX_ONE with the camera state of the same number. SIX_ONE's
			// display repeats these button settings on its frames.
			state = STATE.CAMERA_SIX_ONE;
			
			// Buttons
			nextButton.SetState(ButtonState.Available);
			previousButton.SetState(ButtonState.Off);

			// Traction Battery
			servicePlug.SetActive(false);

			// 12 Volt Battery
			negativeGround.SetActive(false);
		}
		
		// Battery
		if (simulationID == 2) {
			// Camera
			inputManager.animator.Play("Static Camera 1");
			state = STATE.CAMERA_ONE_ONE;
			// Buttons
			nextButton.SetState(ButtonState.Available);
			previousButton.SetState(ButtonState.Off);
			
			// MultimeterLeads
			multimeterLeads.SetActive(false);
		}
		
		// Inverter
		else if (simulationID == 3) {
			// Camera
			inputManager.animator.Play("Static Camera 11");
			state = STATE.CAMERA_ELEVEN_ONE;
			
			// Buttons
			nextButton.SetState(ButtonState.Available);
			previousButton.SetState(ButtonState.Off);
		}
		
		// Complete Process
		else if (simulationID == 4) {
			// Camera
			inputManager.animator.Play("Static Camera 12");
			state = STATE.CAMERA_TWELVE_ONE;
			
			// Buttons
			nextButton.SetState(ButtonState.Available);
			previousButton.SetState(ButtonState.Off);
			
			// Module 4 also starts with the ground lead deactivated, as module 1 does.
			negativeGround.SetActive(false);
		}
		
		// Stop Leaking
		leak.Stop();
		
		// Disable Hood for all but the complete process
		if (simulationID != 4)
			underHood.SetActive(false);
		else
			hood.SetActive(false);
	}
	
	/// <summary>
	/// Tints each active Renderer on obj and its children by writing the _Color property. Reading
	/// render.material gives each renderer its own material instance, so the tint doesn't spread to
	/// other objects sharing the original material. Alpha is written too, and its effect depends on
	/// the shader.
	/// </summary>
	public void Dim (GameObject obj, Color col)
	{
		// An object with no renderers is left unchanged. A null obj throws here.
		foreach (Renderer render in obj.GetComponentsInChildren<Renderer>())
		{
			render.material.SetColor("_Color", col);
		}
	}
	
	/// <summary>
	/// Called once per frame in this order: read this frame's selection, handle the fullscreen
	/// toggle, then run at most one step block from the else-if chain. A state change made in a
	/// block is first drawn by the new step's block on a later frame.
	/// </summary>
	public void Update ()
	{
		// Is the input event true
		GameObject selectedGameObject = inputManager.GetSelectedGameObject();
					
		// On successful mouse click
		if (selectedGameObject != null)
		if (selectedGameObject.tag == "Fullscreen Button")
		if (inputManager.inputEventState == InputEventState.Began) {
			// Flips Screen.fullScreen on the frame a click on the Fullscreen Button began, in any
			// state. The same click then enters the current step's click branch, which has no
			// handler for that tag, so the step's display is just skipped for that frame.
			if (Screen.fullScreen == true)
				Screen.fullScreen = false;
			else if (Screen.fullScreen == false)
				Screen.fullScreen = true;	
		}
		
		// HVign States
		if (state == STATE.CAMERA_ONE_ONE) {
			// Pattern used by each step below. This branch handles a click that began this frame
			// on some object. The else branch redraws the step on every other frame: no selection,
			// or input not in its Began phase. On the frame a step is entered its display hasn't
			// run yet, so its text and buttons appear one frame later.
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					// Advancing casts state's integer value plus one back to STATE. The lesson
					// order is therefore the numeric order of STATE's members, and inserting or
					// reordering members changes which step follows which. Going back subtracts
					// one the same way.
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
				}
			} else {
				instructionText.text = ("A hybrid vehicle uses two or more distinct power sources to move the vehicle.");
				// Puts the default cursor back on each display frame of the first intro step.
				Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
			}
		} else if (state == STATE.CAMERA_ONE_TWO) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Returning to ONE_ONE has to hide priusMotor and set both buttons here,
					// because ONE_ONE's display touches neither.
					priusMotor.SetActive(false);
					nextButton.SetState(ButtonState.Available);
					previousButton.SetState(ButtonState.Off);
				}
			} else {
				instructionText.text = ("The term most commonly refers to hybrid electric vehicles (HEVs).");
				priusMotor.SetActive(true);
				// Both buttons are opened on each display frame of ONE_TWO, replacing the Off that
				// Start left on Previous.
				nextButton.SetState(ButtonState.Available);
				previousButton.SetState(ButtonState.Available);
			}
		} else if (state == STATE.CAMERA_ONE_THREE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
				}
			} else {
				instructionText.text = ("HEVs combine an internal combustion engine and one or more electric motors.");
			}
		} else if (state == STATE.CAMERA_ONE_FOUR) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
				}
			} else {
				instructionText.text = ("Hybrid vehicles can improve the fuel economy and reduce the emissions.");
			}
		} else if (state == STATE.CAMERA_ONE_FIVE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					// Moving from the intro into TWO_ONE fires the camera animator's Next trigger,
					// and TWO_ONE's back handler fires Previous. Steps that change the view keep
					// this pairing on both sides of the boundary. Dropping one side would leave
					// the camera pose out of step with state.
					state = (STATE) ((int) state +1);
					// Play Animation
					inputManager.animator.SetTrigger("Next");
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// ONE_FOUR's display doesn't show priusMotor and ONE_FIVE's display hid it, so
					// going back turns it on here.
					priusMotor.SetActive(true);
				}
			} else {
				instructionText.text = ("Open the trunk");
				priusMotor.SetActive(false);
			}
		} else if (state == STATE.CAMERA_TWO_ONE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Back across the view change: reverse the camera and hide the labels that
					// TWO_ONE's display shows.
					inputManager.animator.SetTrigger("Previous");
					batteryLabels.SetActive(false);
				}
			} else {
				instructionText.text = ("There are two principal battery packs");
				// Labels stay up through TWO_TWO and TWO_THREE, whose displays don't touch them.
				// THREE_ONE hides them.
				batteryLabels.SetActive(true);
			}
		} else if (state == STATE.CAMERA_TWO_TWO) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
				}
			} else {
				instructionText.text = ("the High Voltage (HV) battery, also known as the traction battery.");
			}
		} else if (state == STATE.CAMERA_TWO_THREE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
					// Next trigger into THREE_ONE, paired with the Previous trigger in THREE_ONE's
					// back handler.
					inputManager.animator.SetTrigger("Next");
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
				}
			} else {
				instructionText.text = ("And a 12 volt battery known as the Low Voltage (LV) battery.");
			}
		} else if (state == STATE.CAMERA_THREE_ONE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Undo of the TWO_THREE to THREE_ONE move: reverse the camera and put
					// batteryMaterial back on the ground lead. The specs are swapped back for the
					// labels, because TWO_THREE's display doesn't show the labels itself.
					inputManager.animator.SetTrigger("Previous");
					foreach (Renderer render in negativeGround.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
					batterySpecs.SetActive(false);
					batteryLabels.SetActive(true);
				}
			} else {
				instructionText.text = ("Battery Specs");
				batterySpecs.SetActive(true);
				batteryLabels.SetActive(false);
			}
		} else if (state == STATE.CAMERA_THREE_TWO) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					// On the way forward the non-insulated wrench icon gives way to the general
					// tools icon. The texture chosen by the display stays on toolsIcon until a
					// later step changes it.
					state = (STATE) ((int) state +1);
					nonInsulatedWrenchIcon.SetActive(false);
					toolsIcon.SetActive(true);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					// Back to THREE_ONE: specs shown again, wrench icon dropped to half
					// brightness, tools icon and the non-insulated wrench icon hidden.
					state = (STATE) ((int) state -1);
					batterySpecs.SetActive(true);
					Dim(wrenchIcon, new Color (.5f, .5f, .5f, 1f));
					toolsIcon.renderer.material.mainTexture = wrenchImage;
					toolsIcon.SetActive(false);
					nonInsulatedWrenchIcon.SetActive(false);
				}
			} else {
				instructionText.text = ("Tools Required: Wrench");
				batterySpecs.SetActive(false);
				// Wrench icon at full brightness while this step is current, with the wrench image
				// on the tools icon.
				Dim(wrenchIcon, new Color (1f, 1f, 1f, 1f));
				toolsIcon.renderer.material.mainTexture = wrenchImage;
				nonInsulatedWrenchIcon.SetActive(true);
			}
		} else if (state == STATE.CAMERA_THREE_THREE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
				}
			} else {
				// THREE_THREE has no display of its own. The first frame without a click moves
				// straight on to THREE_FOUR, so the step is passed through within a frame. This is
				// why THREE_FOUR goes back by two.
				state = (STATE) ((int) state +1);
			}
		} else if (state == STATE.CAMERA_THREE_FOUR) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
					// Play Animation
					inputManager.animator.SetTrigger("Next");
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					// Subtracting 2 lands on THREE_TWO. Stepping back by one would reach
					// THREE_THREE, whose display would push state forward again on the next frame.
					state = (STATE) ((int) state -2);
					Dim(wrenchIcon, new Color (1f, 1f, 1f, 1f));
					toolsIcon.SetActive(false);
					Dim(glassesIcon, new Color (.5f, .5f, .5f, 1f));
				}
			} else {
				instructionText.text = ("Safety Gear Required: Safety Goggles.");
				// Glasses icon at full, screwdriver icon at half, and the glasses image on the
				// tools icon.
				Dim(glassesIcon, new Color (1f, 1f, 1f, 1f));
				Dim(screwdriverIcon, new Color (.5f, .5f, .5f, 1f));
				toolsIcon.renderer.material.mainTexture = glassesImage;
			}
		} else if (state == STATE.CAMERA_FOUR_ONE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Back to THREE_FOUR: reverse the camera and dim the wrench icon, here with
					// alpha also at 0.1. batteryMaterial goes back onto the service plug.
					inputManager.animator.SetTrigger("Previous");
					// Animator
					selectedAnimator = negativeGround.GetComponent<Animator>();
					Dim(wrenchIcon, new Color (.1f, .1f, .1f, .1f));
					foreach (Renderer render in servicePlug.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
				}
			} else {
				instructionText.text = ("Turn ignition off and verify the 'Ready' light is off.");
				// Gloves icon to half brightness, with the dashboard image on the tools icon for
				// the ignition check.
				Dim(glovesIcon, new Color (.5f, .5f, .5f, 1f));
				toolsIcon.SetActive(true);
				toolsIcon.renderer.material.mainTexture = dashImage;
			}
		} else if (state == STATE.CAMERA_FOUR_TWO) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				// Clicking the lead by name sets Loosen Bolt only while its Animator's layer 0 is
				// in Negative Ground Stationary. State moves to FOUR_THREE whether or not the bool
				// was set.
				if (selectedGameObject.tag == "Selectable") {
					if (selectedGameObject.name == "TwelveVoltBattery_NegativeGround") {
						//Activate
						selectedAnimator = selectedGameObject.GetComponent<Animator>();
						if (selectedAnimator.GetCurrentAnimatorStateInfo(0).IsName("Negative Ground Stationary"))
							selectedAnimator.SetBool("Loosen Bolt", true);
						state = (STATE) ((int) state +1);
					}
				}
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					// Back to FOUR_ONE: the tools icon returns, Next is reopened because
					// FOUR_ONE's display doesn't set it, and the default cursor is restored.
					state = (STATE) ((int) state -1);
					toolsIcon.SetActive(true);
					nextButton.SetState(ButtonState.Available);
					selectedAnimator = negativeGround.GetComponent<Animator>();
					Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
				}
			} else {
				instructionText.text = ("(Click) to loosen the bolt on negative ground wire (Highlighted in green).");
				// Highlight pulse used throughout: Mathf.PingPong(Time.time, 0.5f)/0.5f rises from
				// 0 to 1 over half a second and falls back over the next half. At Time.time 0.25
				// it is 0.5, giving outline alpha 0.5 and _Color (0.75, 1, 0.75). At 0.5 it is 1:
				// solid green outline and white. At 1.0 it is back to 0: clear outline and (0.5,
				// 1, 0.5).
				foreach (Renderer render in negativeGround.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					// The colours go on the shared outline material: reading `.material` right after
					// assigning it would clone a new instance every frame.
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				// Next is forced Off on each frame, so clicking the ground lead is the way on.
				// Previous on the lead's Animator is set false here, undoing the true set by
				// FOUR_THREE's back handler.
				toolsIcon.SetActive(false);
				Cursor.SetCursor(nonInsulatedWrenchCursor, cursorHotSpot, CursorMode.ForceSoftware);
				nextButton.SetState(ButtonState.Off);
				selectedAnimator = negativeGround.GetComponent<Animator>();
				selectedAnimator.SetBool("Previous", false);
			}
		} else if (state == STATE.CAMERA_FOUR_THREE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Selectable") {
					if (selectedGameObject.name == "TwelveVoltBattery_NegativeGround") {
						// Toggle animation interaction
						selectedAnimator = selectedGameObject.GetComponent<Animator>();
						// Lifts the lead and moves the camera on with the Next trigger. The
						// highlight is cleared straight away, because FIVE_ONE's display doesn't
						// touch the lead.
						selectedAnimator.SetBool("Lift", true);
						inputManager.animator.SetTrigger("Next");
						state = (STATE) ((int) state +1);
						
						// Reset selectable state
						foreach (Renderer render in negativeGround.GetComponentsInChildren<Renderer>())
						{
							render.material = batteryMaterial;
						}
					}
				}
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					// Back to FOUR_TWO: clear the highlight, undo Loosen Bolt and set Previous on
					// the lead's Animator. FOUR_TWO's display sets Previous false on its next
					// frame. The other animated objects use the same pattern: true from a back
					// handler, cleared by the earlier step's display.
					state = (STATE) ((int) state -1);
					// Reset selectable state
					foreach (Renderer render in negativeGround.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
					selectedAnimator = negativeGround.GetComponent<Animator>();
					selectedAnimator.SetBool("Loosen Bolt", false);
					selectedAnimator.SetBool("Previous", true);
				}
			} else {
				instructionText.text = ("(Click) to lift the negative ground wire (Highlighted in green).");
				foreach (Renderer render in negativeGround.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				// Reset animation interaction
				selectedAnimator = negativeGround.GetComponent<Animator>();
				selectedAnimator.SetBool("Previous", false);
				Cursor.SetCursor(nonInsulatedWrenchCursor, cursorHotSpot, CursorMode.ForceSoftware);
			}
		} else if (state == STATE.CAMERA_FIVE_ONE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					// Undo of FOUR_THREE's lift: reverse the camera, clear highlights on both plug
					// objects, unset Lift and set Previous on the ground lead. Next is held Off
					// here because FOUR_THREE's display doesn't set the buttons. FOUR_THREE's
					// display replaces the wrench cursor on its next frame.
					state = (STATE) ((int) state -1);
					//Reset Animation
					inputManager.animator.SetTrigger("Previous");
					
					foreach (Renderer render in servicePlug.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
					foreach (Renderer render in servicePlugAsKey.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
					nextButton.SetState(ButtonState.Off);
					Cursor.SetCursor(wrenchCursor, cursorHotSpot, CursorMode.ForceSoftware);
					selectedAnimator = negativeGround.GetComponent<Animator>();
					selectedAnimator.SetBool("Lift", false);
					selectedAnimator.SetBool("Previous", true);
				}
			} else {
				instructionText.text = ("Remove the orange service plug on the right side of the Hybrid battery.");
				Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
				nextButton.SetState(ButtonState.Available);
				selectedAnimator = negativeGround.GetComponent<Animator>();
				selectedAnimator.SetBool("Previous", false);
				// Play forces the plug's Animator into its stationary state on every display frame
				// of FIVE_ONE. Returning here from FIVE_TWO therefore puts the handle back
				// whatever its bools say.
				selectedAnimator = servicePlug.GetComponent<Animator>();
				selectedAnimator.Play("Service Plug Handle Stationary");
			}
		} else if (state == STATE.CAMERA_FIVE_TWO) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Selectable") {
					// One click per step on the same Animator: Slide here, then Rotate in
					// FIVE_THREE and Pull in FIVE_FOUR.
					if (selectedGameObject.name == "TractionBattery_ServicePlug") {
						// Activate
						selectedAnimator = selectedGameObject.GetComponent<Animator>();
						selectedAnimator.SetBool("Slide", true);
						state = (STATE) ((int) state +1);
					}
				}
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Back to FIVE_ONE: reopen Next, unset Slide, clear the plug highlight and
					// restore the default cursor.
					nextButton.SetState(ButtonState.Available);
					// Turn Off
					selectedAnimator = servicePlug.GetComponent<Animator>();
					selectedAnimator.SetBool("Slide", false);
					foreach (Renderer render in servicePlug.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
					Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
				}
			} else {
				instructionText.text = ("\uFEFFPull the handle to the left.");
				foreach (Renderer render in servicePlug.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				nextButton.SetState(ButtonState.Off);
				// Turn Off
				selectedAnimator = servicePlug.GetComponent<Animator>();
				selectedAnimator.SetBool("Previous", false);
				// Gloves cursor for the hand steps on the plug. FIVE_THREE and FIVE_FOUR don't set
				// a cursor, so it stays until a later step changes it.
				Cursor.SetCursor(glovesCursor, cursorHotSpot, CursorMode.ForceSoftware);
			}
		} else if (state == STATE.CAMERA_FIVE_THREE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Selectable") {
					if (selectedGameObject.name == "TractionBattery_ServicePlug") {
						// Activate
						selectedAnimator = selectedGameObject.GetComponent<Animator>();
						selectedAnimator.SetBool("Rotate", true);
						state = (STATE) ((int) state +1);
					}
				}
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Turn Off
					selectedAnimator = servicePlug.GetComponent<Animator>();
					// Returning to FIVE_TWO clears Slide, the bool whose click led here, together
					// with Rotate, and sets Previous.
					selectedAnimator.SetBool("Slide", false);
					selectedAnimator.SetBool("Rotate", false);
					selectedAnimator.SetBool("Previous", true);
				}
			} else {
				instructionText.text = ("Rotate the handle counterclockwise.");
				foreach (Renderer render in servicePlug.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				nextButton.SetState(ButtonState.Off);
				// Turn Off
				selectedAnimator = servicePlug.GetComponent<Animator>();
				selectedAnimator.SetBool("Previous", false);
			}
		} else if (state == STATE.CAMERA_FIVE_FOUR) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Selectable") {
					if (selectedGameObject.name == "TractionBattery_ServicePlug") {
						// Activate
						selectedAnimator = selectedGameObject.GetComponent<Animator>();
						selectedAnimator.SetBool("Pull", true);
						state = (STATE) ((int) state +1);
					}
				}
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					// Returning to FIVE_THREE clears Rotate and Pull on the plug's Animator and
					// sets Previous.
					state = (STATE) ((int) state -1);
					// Turn Off
					selectedAnimator = servicePlug.GetComponent<Animator>();
					selectedAnimator.SetBool("Rotate", false);
					selectedAnimator.SetBool("Pull", false);
					selectedAnimator.SetBool("Previous", true);
				}
			} else {
				instructionText.text = ("Pull the orange service plug out. Wait 5 - 10 minutes before proceeding.");
				foreach (Renderer render in servicePlug.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				nextButton.SetState(ButtonState.Off);
				// Turn Off
				selectedAnimator = servicePlug.GetComponent<Animator>();
				selectedAnimator.SetBool("Previous", false);
			}
		} else if (state == STATE.CAMERA_FIVE_FIVE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Reset Previous Buttons
					nextButton.gameObject.SetActive(true);
					nextButton.SetState(ButtonState.Available);
					restartButton.SetState(ButtonState.Off);
					restartButton.gameObject.SetActive(false);
					foreach (Renderer render in servicePlug.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
					selectedAnimator = servicePlug.GetComponent<Animator>();
					selectedAnimator.SetBool("Pull", false);
					selectedAnimator.SetBool("Previous", true);
				}
	      		// Reloading the current scene runs Start again with fresh field values, returning
	      		// to the module's entry step. The cursor is put back to default first, since
	      		// cursor settings are global rather than part of the scene.
	      		if (selectedGameObject.tag == "Restart Button") {
					if (restartButton.GetState() == ButtonState.Available) {
						Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
						Application.LoadLevel(Application.loadedLevelName);
					}
				}
			} else {
				// End of the plug-removal module: Next disabled and hidden, Restart shown and
				// enabled, Previous left open so the last step can be revisited.
				instructionText.text = ("Module Complete: Disconnecting the Power.");
				nextButton.SetState(ButtonState.Off);
				nextButton.gameObject.SetActive(false);
				previousButton.SetState(ButtonState.Available);
				restartButton.gameObject.SetActive(true);
				restartButton.SetState(ButtonState.Available);
				foreach (Renderer render in servicePlug.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
			}
		} else if (state == STATE.CAMERA_SIX_ONE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
				}
			} else {
				// Entry step of module 1. It sets its own buttons on each display frame, with
				// Previous Off.
				instructionText.text = ("Tools Required: Driver, Safety Gloves, Safety Glasses, CAT III Multimeter, Wrench.");
				nextButton.SetState(ButtonState.Available);
				previousButton.SetState(ButtonState.Off);
			}
		} else if (state == STATE.CAMERA_SIX_TWO) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Selectable") {
					if (selectedGameObject.name == "ProtectivePlateClip_Inner") {
						// Activate
						selectedAnimator = selectedGameObject.GetComponent<Animator>();
						selectedAnimator.SetBool("Lower", true);
						selectedAnimator.SetBool("Make Visible", false);
						state = (STATE) ((int) state +1);
					}
				}
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Play with layer -1 and normalized time 0 restarts the invisible clip state
					// from its first frame, so SIX_ONE shows no clip even after Make Visible ran.
					servicePlugAsKey.GetComponent<Animator>().Play("Traction Battery Protective Plate Clip Invisible", -1, 0f);
					foreach (Renderer render in servicePlugAsKey.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
					selectedAnimator = servicePlugAsKey.GetComponent<Animator>();
					selectedAnimator.SetBool("Make Visible", false);
					selectedAnimator.SetBool("Lower", false);
				}
			} else {
				instructionText.text = ("(Click) to place orange service plug into the protective clip of the plate.");
				nextButton.SetState(ButtonState.Off);
				previousButton.SetState(ButtonState.Available);
				
				// Make Visible is set only while the Animator is still in the invisible state.
				// Once the clip has left that state, later display frames don't set it again.
				if (servicePlugAsKey != null) {
					selectedAnimator = servicePlugAsKey.GetComponent<Animator>();
					if (selectedAnimator.GetCurrentAnimatorStateInfo(0).IsName("Traction Battery Protective Plate Clip Invisible"))
						selectedAnimator.SetBool("Make Visible", true);
					foreach (Renderer render in servicePlugAsKey.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryOutlineMaterial;
						render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
						render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
					}
					selectedAnimator.SetBool("Previous", false);
				}
			}
		} else if (state == STATE.CAMERA_SIX_THREE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Selectable") {
					if (selectedGameObject.name == "ProtectivePlateClip_Inner") {
						// Activate
						selectedAnimator = selectedGameObject.GetComponent<Animator>();
						// Rotate on the clip's Animator, clearing Previous in the same click.
						selectedAnimator.SetBool("Rotate", true);
						selectedAnimator.SetBool("Previous", false);
						state = (STATE) ((int) state +1);
					}
				}
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Reactivates the object before using its Animator, since SEVEN_ONE's display
					// may have deactivated it.
					servicePlugAsKey.SetActive(true);
					selectedAnimator = servicePlugAsKey.GetComponent<Animator>();
					selectedAnimator.SetBool("Previous", true);
					selectedAnimator.SetBool("Rotate", false);
				}
			} else {
				instructionText.text = ("(Click) to rotate the orange service plug to unscrew the protective clip of the plate.");
				nextButton.SetState(ButtonState.Off);
				previousButton.SetState(ButtonState.Available);
				foreach (Renderer render in servicePlugAsKey.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				selectedAnimator = servicePlugAsKey.GetComponent<Animator>();
				selectedAnimator.SetBool("Previous", false);
			}
		} else if (state == STATE.CAMERA_SIX_FOUR) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Selectable") {
					if (selectedGameObject.name == "ProtectivePlateClip_Inner") {
						// Activate
						selectedAnimator = selectedGameObject.GetComponent<Animator>();
						// Lifting the clip also moves the camera with Next, paired with
						// SEVEN_ONE's Previous trigger.
						selectedAnimator.SetBool("Lift", true);
						selectedAnimator.SetBool("Previous", false);
						inputManager.animator.SetTrigger("Next");
						state = (STATE) ((int) state +1);
					}
				}
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					servicePlugAsKey.SetActive(true);
					selectedAnimator = servicePlugAsKey.GetComponent<Animator>();
					selectedAnimator.SetBool("Previous", true);
					selectedAnimator.SetBool("Lift", false);
				}
			} else {
				instructionText.text = ("(Click) to lift the orange service plug and remove the protective clip.");
				nextButton.SetState(ButtonState.Off);
				previousButton.SetState(ButtonState.Available);
				foreach (Renderer render in servicePlugAsKey.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				selectedAnimator = servicePlugAsKey.GetComponent<Animator>();
				selectedAnimator.SetBool("Previous", false);
			}
		} else if (state == STATE.CAMERA_SEVEN_ONE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Selectable") {
					if (selectedGameObject.name == "TractionBattery_ProtectivePlate") {
						// Activate
						selectedAnimator = selectedGameObject.GetComponent<Animator>();
						// Unbolting the plate advances to SEVEN_TWO, whose click then lifts it.
						selectedAnimator.SetBool("Unbolt", true);
						selectedAnimator.SetBool("Previous", false);
						state = (STATE) ((int) state +1);
					}
				}
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state + 1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state - 1);
					// Back to SIX_FOUR: reverse the camera, clear the power-line and plate
					// highlights, restore the default cursor and unset Unbolt. The clip is
					// reactivated and its rotate state is played.
					inputManager.animator.SetTrigger("Previous");
					foreach (Renderer render in hvPowerLines.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
					foreach (Renderer render in protectiveCover.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
					Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
					selectedAnimator = protectiveCover.GetComponent<Animator>();
					selectedAnimator.SetBool("Unbolt", false);
					servicePlugAsKey.SetActive(true);
					selectedAnimator = servicePlugAsKey.GetComponent<Animator>();
					selectedAnimator.Play("Rotate Traction Battery Protective Plate Clip");
				}
			} else {
				instructionText.text = ("(Click) to remove clamping bolts on the plate covering the HV Power lines.");
				nextButton.SetState(ButtonState.Off);
				previousButton.SetState(ButtonState.Available);
				
				// Deactivated on each display frame of SEVEN_ONE. Handlers returning to the SIX
				// steps reactivate it.
				servicePlugAsKey.SetActive(false);
				foreach (Renderer render in protectiveCover.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				// Screwdriver cursor for the clamping bolts; Unbolt and Previous are held false
				// while waiting for the click.
				Cursor.SetCursor(screwdriverCursor, cursorHotSpot, CursorMode.ForceSoftware);
				selectedAnimator = protectiveCover.GetComponent<Animator>();
				selectedAnimator.SetBool("Unbolt", false);
				selectedAnimator.SetBool("Previous", false);
			}
		} else if (state == STATE.CAMERA_SEVEN_TWO) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Selectable") {
					if (selectedGameObject.name == "TractionBattery_ProtectivePlate") {
						// Activate
						selectedAnimator = selectedGameObject.GetComponent<Animator>();
						selectedAnimator.SetBool("Lift", true);
						selectedAnimator.SetBool("Previous", false);
						// With the collider off, the raised plate can't be picked again. The back
						// handlers of SEVEN_TWO and EIGHT_ONE turn protectiveCover's collider on
						// again.
						selectedGameObject.collider.enabled = false;
						foreach (Renderer render in protectiveCover.GetComponentsInChildren<Renderer>())
						{
							render.material = batteryMaterial;
						}
						state = (STATE) ((int) state +1);
						inputManager.animator.SetTrigger("Next");
					}
				}
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					// Back to SEVEN_ONE: screwdriver cursor, Previous set, Unbolt and Lift
					// cleared, collider on, and the plate played back to its stationary state.
					state = (STATE) ((int) state -1);
					Cursor.SetCursor(screwdriverCursor, cursorHotSpot, CursorMode.ForceSoftware);
					selectedAnimator = protectiveCover.GetComponent<Animator>();
					selectedAnimator.SetBool("Previous", true);
					selectedAnimator.SetBool("Unbolt", false);
					selectedAnimator.SetBool("Lift", false);
					protectiveCover.collider.enabled = true;
					selectedAnimator.Play("Stationary Traction Battery Protective Plate");
				}
			} else {
				instructionText.text = ("(Click) to remove the plate covering the HV Power lines.");
				nextButton.SetState(ButtonState.Off);
				previousButton.SetState(ButtonState.Available);
				Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
				foreach (Renderer render in protectiveCover.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				selectedAnimator = protectiveCover.GetComponent<Animator>();
				selectedAnimator.SetBool("Unbolt", false);
				selectedAnimator.SetBool("Lift", false);
				selectedAnimator.SetBool("Previous", false);
			}
		} else if (state == STATE.CAMERA_EIGHT_ONE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					inputManager.animator.SetTrigger("Previous");
					// Back to SEVEN_TWO: reverse the camera, clear both bolt highlights, and reset
					// the plate's Lift and Previous bools.
					foreach (Renderer render in tractionBatteryBolt1.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
					foreach (Renderer render in tractionBatteryBolt2.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
					selectedAnimator = protectiveCover.GetComponent<Animator>();
					selectedAnimator = protectiveCover.GetComponent<Animator>();
					selectedAnimator.SetBool("Lift", false);
					selectedAnimator.SetBool("Previous", false);
					// The lift turned the plate's collider off; the step before it clicks the plate.
					protectiveCover.collider.enabled = true;
					// Jumps the plate's Animator to the unbolted pose, which is where SEVEN_TWO
					// expects it.
					selectedAnimator.Play("Unbolt Protective Plate");
					Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
				}
			} else {
				instructionText.text = ("Keep safety glasses and gloves on.");
				// Both buttons open here, after SEVEN_TWO left Next Off. The multimeter, glasses
				// and gloves icons go to full brightness.
				nextButton.SetState(ButtonState.Available);
				previousButton.SetState(ButtonState.Available);	
				// Tool Icons
				Dim(multimeterIcon, new Color (1f,1f,1f,1f));
				Dim(glassesIcon, new Color (1f, 1f, 1f, 1f));
				Dim(glovesIcon, new Color (1f, 1f, 1f, 1f));
				
				Cursor.SetCursor(glovesCursor, cursorHotSpot, CursorMode.ForceSoftware);
			}
		} else if (state == STATE.CAMERA_EIGHT_TWO) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Back to EIGHT_ONE: hide the second multimeter icon and keep the gloves
					// cursor.
					multimeterIcon2.SetActive(false);
					Cursor.SetCursor(glovesCursor, cursorHotSpot, CursorMode.ForceSoftware);
				}
			} else {
				instructionText.text = ("Use a CAT III multimeter and leads to check voltage.");
				Cursor.SetCursor(glovesCursor, cursorHotSpot, CursorMode.ForceSoftware);
			}
		} else if (state == STATE.CAMERA_EIGHT_THREE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					multimeterIcon2.SetActive(false);
					Cursor.SetCursor(glovesCursor, cursorHotSpot, CursorMode.ForceSoftware);
				}
			} else {
				instructionText.text = ("Before beginning, test functionality of the multimeter with a live-dead-live check.");
				Cursor.SetCursor(glovesCursor, cursorHotSpot, CursorMode.ForceSoftware);
				// CrossFade is called on every display frame, blending over 0.5 seconds. Static
				// Camera 8 serves the steps whose text concerns the HV or traction battery, and
				// Static Camera 4 the 12 V battery steps.
				inputManager.animator.CrossFade("Static Camera 8", 0.5f);
			}
		} else if (state == STATE.CAMERA_EIGHT_FOUR) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					multimeter3.SetActive(false);
					multimeterIcon2.SetActive(false);
					Cursor.SetCursor(glovesCursor, cursorHotSpot, CursorMode.ForceSoftware);
				}
			} else {
				instructionText.text = ("Check that the Volts(DC) is 12.6 at the 12V battery before proceeding.");
				// The 12 V, HV, 12 V order of EIGHT_FOUR to EIGHT_SIX is the live-dead-live check
				// announced in EIGHT_THREE. Each step shows one multimeter and hides the other.
				multimeter3.SetActive(true);
				multimeterIcon2.SetActive(false);
				Cursor.SetCursor(multimeterCursor, cursorHotSpot, CursorMode.ForceSoftware);
				inputManager.animator.CrossFade("Static Camera 4", 0.5f);
			}
		} else if (state == STATE.CAMERA_EIGHT_FIVE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
					// Next hides the HV multimeter, and EIGHT_SIX's display then shows multimeter3
					// for the second 12 V reading.
					multimeter.SetActive(false);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Back to EIGHT_FOUR: swap the HV multimeter back for multimeter3 and restore
					// the default cursor until EIGHT_FOUR's display sets the multimeter cursor.
					multimeter3.SetActive(true);
					multimeterIcon2.SetActive(false);
					multimeter.SetActive(false);
					Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
				}
			} else {
				instructionText.text = ("Then check that the Volts(DC) is 0 at the HV battery before proceeding.");
				multimeter3.SetActive(false);
				multimeterIcon2.SetActive(true);
				multimeter.SetActive(true);
				Cursor.SetCursor(multimeterCursor, cursorHotSpot, CursorMode.ForceSoftware);
				inputManager.animator.CrossFade("Static Camera 8", 0.5f);
			}
		} else if (state == STATE.CAMERA_EIGHT_SIX) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
					// Next hides multimeter3 and its icon. EIGHT_SEVEN's display shows the HV
					// multimeter for the traction battery terminals.
					multimeter3.SetActive(false);
					multimeterIcon2.SetActive(false);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					multimeter3.SetActive(false);
					multimeterIcon2.SetActive(true);
					Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
				}
			} else {
				instructionText.text = ("Again check that the Volts(DC) is 12.6 at the 12V battery before proceeding.");
				multimeter3.SetActive(true);
				multimeterIcon2.SetActive(false);
				Cursor.SetCursor(multimeterCursor, cursorHotSpot, CursorMode.ForceSoftware);
				inputManager.animator.CrossFade("Static Camera 4", 0.5f);
			}
		} else if (state == STATE.CAMERA_EIGHT_SEVEN) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					multimeter.SetActive(false);
				}
			} else {
				instructionText.text = ("The Volts(DC) across traction battery terminal should be 0.");
				// EIGHT_SEVEN doesn't set a cursor, so the multimeter cursor from EIGHT_SIX stays.
				multimeter.SetActive(true);
				inputManager.animator.CrossFade("Static Camera 8", 0.5f);
			}
		} else if (state == STATE.CAMERA_EIGHT_EIGHT) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Selectable") {
					if (selectedGameObject.name == "TractionBattery_HVPowerLines") {
						// Activate
						selectedAnimator = selectedGameObject.GetComponent<Animator>();
						// Unbolting the HV lines advances to EIGHT_NINE, whose click lifts them.
						selectedAnimator.SetBool("Unbolt", true);
						selectedAnimator.SetBool("Previous", false);
						state = (STATE) ((int) state +1);
					}
				}
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Back to EIGHT_SEVEN: show the HV multimeter and its icon, clear the line
					// highlight, set the multimeter cursor and reopen both buttons. EIGHT_SEVEN's
					// display doesn't set the buttons, and this step left Next Off.
					multimeterIcon2.SetActive(true);
					multimeter.SetActive(true);
					foreach (Renderer render in hvPowerLines.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
					Cursor.SetCursor(multimeterCursor, cursorHotSpot, CursorMode.ForceSoftware);
					nextButton.SetState(ButtonState.Available);
					previousButton.SetState(ButtonState.Available);
					selectedAnimator = hvPowerLines.GetComponent<Animator>();
					selectedAnimator.SetBool("Unbolt", false);
				}
			} else {
				instructionText.text = ("Unscrew the HV power lines.");
				// Hides the multimeter and icon that EIGHT_SEVEN showed, highlights the lines and
				// sets the screwdriver cursor.
				multimeterIcon2.SetActive(false);
				multimeter.SetActive(false);
				foreach (Renderer render in hvPowerLines.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				Cursor.SetCursor(screwdriverCursor, cursorHotSpot, CursorMode.ForceSoftware);
				nextButton.SetState(ButtonState.Off);
				previousButton.SetState(ButtonState.Available);
				selectedAnimator = hvPowerLines.GetComponent<Animator>();
				selectedAnimator.SetBool("Unbolt", false);
				selectedAnimator.SetBool("Previous", false);
			}
		} else if (state == STATE.CAMERA_EIGHT_NINE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Selectable") {
					if (selectedGameObject.name == "TractionBattery_HVPowerLines") {
						// Activate
						selectedAnimator = selectedGameObject.GetComponent<Animator>();
						// The wraps are activated and snapped to the lines' current y, keeping
						// their own x and z, before Lift starts. The display branches here and in
						// NINE_ONE place them 0.005 units higher. Example: lines at y 1.2 put the
						// wraps at 1.205.
						wireWrap1.SetActive(true);
						wireWrap2.SetActive(true);
						wireWrap1.transform.position = new Vector3(wireWrap1.transform.position.x, hvPowerLines.transform.position.y, wireWrap1.transform.position.z);
						wireWrap2.transform.position = new Vector3(wireWrap2.transform.position.x, hvPowerLines.transform.position.y, wireWrap2.transform.position.z);
						selectedAnimator.SetBool("Lift", true);
						selectedAnimator.SetBool("Previous", false);
						inputManager.animator.SetTrigger("Next");
						state = (STATE) ((int) state +1);
						foreach (Renderer render in hvPowerLines.GetComponentsInChildren<Renderer>())
						{
							render.material = batteryMaterial;
						}
					}
				}
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Back to EIGHT_EIGHT: unset Lift, hide the wraps, replay the stationary pose,
					// then set Unbolt true so the Animator goes back to the unbolted state that
					// EIGHT_EIGHT's click produced.
					selectedAnimator = hvPowerLines.GetComponent<Animator>();
					selectedAnimator.SetBool("Lift", false);
					wireWrap1.SetActive(false);
					wireWrap2.SetActive(false);
					selectedAnimator.Play("Stationary HV Power Lines");
					selectedAnimator.SetBool("Unbolt", true);
					Cursor.SetCursor(nonInsulatedWrenchCursor, cursorHotSpot, CursorMode.ForceSoftware);
				}
			} else {
				instructionText.text = ("Unclip, wrap and secure to the car body.");
				foreach (Renderer render in hvPowerLines.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				nextButton.SetState(ButtonState.Off);
				previousButton.SetState(ButtonState.Available);
				selectedAnimator = hvPowerLines.GetComponent<Animator>();
				selectedAnimator.SetBool("Previous", false);
				selectedAnimator.SetBool("Lift", false);
				// The cast to float is needed because 0.005 is a double literal.
				wireWrap1.transform.position = new Vector3(wireWrap1.transform.position.x, (float) (hvPowerLines.transform.position.y + 0.005), wireWrap1.transform.position.z);
				wireWrap2.transform.position = new Vector3(wireWrap2.transform.position.x, (float) (hvPowerLines.transform.position.y + 0.005), wireWrap2.transform.position.z);
				Cursor.SetCursor(glovesCursor, cursorHotSpot, CursorMode.ForceSoftware);
			}
		} else if (state == STATE.CAMERA_NINE_ONE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Selectable") {
					if (selectedGameObject.name == "TractionBattery_ECUCables") {
						// Activate
						selectedAnimator = selectedGameObject.GetComponent<Animator>();
						// Unplugging advances with the camera's Next trigger. The cable highlight
						// is cleared and both wraps hidden in the same click.
						selectedAnimator.SetBool("Unplug", true);
						state = (STATE) ((int) state +1);
						inputManager.animator.SetTrigger("Next");
						foreach (Renderer render in ecuCables.GetComponentsInChildren<Renderer>())
						{
							render.material = batteryMaterial;
						}
						wireWrap1.SetActive(false);
						wireWrap2.SetActive(false);
					}
				}
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Back to EIGHT_NINE: reverse the camera, clear the cable and bolt highlights,
					// unset Unplug, replay the lines' stationary pose and hide the wraps.
					inputManager.animator.SetTrigger("Previous");
					foreach (Renderer render in ecuCables.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
					foreach (Renderer render in tractionBatteryBolt1.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
					foreach (Renderer render in tractionBatteryBolt2.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
					selectedAnimator = ecuCables.GetComponent<Animator>();
					selectedAnimator.SetBool("Unplug", false);
					selectedAnimator = hvPowerLines.GetComponent<Animator>();
					selectedAnimator.SetBool("Previous", false);
					selectedAnimator.Play("Stationary HV Power Lines");
					wireWrap1.SetActive(false);
					wireWrap2.SetActive(false);
				}
			} else {
				instructionText.text = ("Locate and disconnect the ECU cables that attach the battery to the car.");
				foreach (Renderer render in ecuCables.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				nextButton.SetState(ButtonState.Off);
				previousButton.SetState(ButtonState.Available);
				selectedAnimator = ecuCables.GetComponent<Animator>();
				// Plays the cables' stationary state on each display frame, so they stay connected
				// until the click sets Unplug.
				selectedAnimator.Play("Stationary ECU Cables");
				wireWrap1.transform.position = new Vector3(wireWrap1.transform.position.x, (float) (hvPowerLines.transform.position.y + 0.005), wireWrap1.transform.position.z);
				wireWrap2.transform.position = new Vector3(wireWrap2.transform.position.x, (float) (hvPowerLines.transform.position.y + 0.005), wireWrap2.transform.position.z);
			}
		} else if (state == STATE.CAMERA_TEN_ONE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Selectable") {
					// Each bolt click unbolts that bolt and sets its flag; state doesn't advance
					// here. Completion is checked in the display branch, so the bolts can be
					// removed in either order. A repeat click on the same bolt only sets the same
					// bool again.
					if (selectedGameObject.name == "TractionBattery_Bolt4") {
						// Activate
						selectedAnimator = selectedGameObject.GetComponent<Animator>();
						selectedAnimator.SetBool("Unbolt", true);
						foreach (Renderer render in tractionBatteryBolt1.GetComponentsInChildren<Renderer>())
						{
							render.material = batteryMaterial;
						}
						isBolt1Removed = true;
					}
					if (selectedGameObject.name == "TractionBattery_Bolt5") {
						//Activate
						selectedAnimator = selectedGameObject.GetComponent<Animator>();
						selectedAnimator.SetBool("Unbolt", true);
						foreach (Renderer render in tractionBatteryBolt2.GetComponentsInChildren<Renderer>())
						{
							render.material = batteryMaterial;
						}
						isBolt2Removed = true;
					}
				}
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					// Leaving TEN_ONE backwards resets the bolt and ECU stage: camera reversed,
					// gloves hidden, bolt highlights cleared, flags false, and both bolts and the
					// ECU cables played back to stationary. Specs are shown, and Next and Restart
					// are restored in case the completion display had swapped them.
					state = (STATE) ((int) state -1);
					inputManager.animator.SetTrigger("Previous");
					gloves.SetActive(false);
					foreach (Renderer render in tractionBatteryBolt1.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
					foreach (Renderer render in tractionBatteryBolt2.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
					isBolt1Removed = false;
					isBolt2Removed = false;
					selectedAnimator = tractionBatteryBolt1.GetComponent<Animator>();
					selectedAnimator.Play("Stationary Traction Battery Bolt 4");
					selectedAnimator.SetBool("Unbolt", false);
					selectedAnimator = tractionBatteryBolt2.GetComponent<Animator>();
					selectedAnimator.Play("Stationary Traction Battery Bolt 5");
					selectedAnimator.SetBool("Unbolt", false);
					selectedAnimator = ecuCables.GetComponent<Animator>();
					selectedAnimator.Play("Stationary ECU Cables");
					selectedAnimator.SetBool("Unplug", false);
					batterySpecs.SetActive(true);
					//Restore Buttons
					nextButton.gameObject.SetActive(true);
					nextButton.SetState(ButtonState.Available);
					restartButton.SetState(ButtonState.Off);
					restartButton.gameObject.SetActive(false);
				}
				// Restart here is gated on previousButton being Available, which this step's
				// display keeps set. It sets the gloves cursor before reloading.
				if (selectedGameObject.tag == "Restart Button") {
					if (previousButton.GetState() == ButtonState.Available) {
						Cursor.SetCursor(glovesCursor, cursorHotSpot, CursorMode.ForceSoftware);
						Application.LoadLevel(Application.loadedLevelName);
					}
				}
			} else {
				instructionText.text = ("Using a wrench, remove all battery holding bolts. (Two in front and two in back).");
				foreach (Renderer render in tractionBatteryBolt1.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				foreach (Renderer render in tractionBatteryBolt2.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				// Once both flags are set, the completion text replaces the bolt instruction
				// written earlier in the same frame, and Restart appears.
				if (isBolt1Removed == true && isBolt2Removed == true) {
					instructionText.text = ("Module complete: Disconnecting the Power. Team lift (150lbs) to remove battery.");
					batterySpecs.SetActive(true);
					nextButton.SetState(ButtonState.Off);
					nextButton.gameObject.SetActive(false);
					previousButton.SetState(ButtonState.Available);
					restartButton.gameObject.SetActive(true);
					restartButton.SetState(ButtonState.Available);
				}
				// These run after the completion block on each display frame, so Next stays Off
				// whether or not both bolts are out.
				Cursor.SetCursor(nonInsulatedWrenchCursor, cursorHotSpot, CursorMode.ForceSoftware);
				nextButton.SetState(ButtonState.Off);
				previousButton.SetState(ButtonState.Available);
			}
		} else if (state == STATE.CAMERA_ELEVEN_ONE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
				}
			} else {
				instructionText.text = ("Before starting, make sure to check your high voltage 1000V gloves for holes.");
				// Entry step of module 3: the gloves are shown, Next opens and Previous is Off.
				gloves.SetActive(true);
				nextButton.SetState(ButtonState.Available);
				previousButton.SetState(ButtonState.Off);
			}
		} else if (state == STATE.CAMERA_ELEVEN_TWO) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Pairs with ELEVEN_TWO's display, which sets Roll true while on the step.
					// Going back clears Roll and sets Previous.
					selectedAnimator = gloves.GetComponent<Animator>();
					selectedAnimator.SetBool("Roll", false);
					selectedAnimator.SetBool("Previous", true);
				}
			} else {
				instructionText.text = ("Roll up your gloves from the bottom up.");
				nextButton.SetState(ButtonState.Available);
				previousButton.SetState(ButtonState.Available);
				selectedAnimator = gloves.GetComponent<Animator>();
				selectedAnimator.SetBool("Roll", true);
				selectedAnimator.SetBool("Previous", false);
			}
		} else if (state == STATE.CAMERA_ELEVEN_THREE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					leak.gameObject.SetActive(false);
					selectedAnimator = gloves.GetComponent<Animator>();
					selectedAnimator.SetBool("Deflate", false);
					selectedAnimator.SetBool("Previous", true);
				}
			} else {
				instructionText.text = ("If the fingertips do not stay inflated, then your gloves have a hole.");
				// The leak particle system is activated and played while on ELEVEN_THREE. Start
				// stopped it, and ELEVEN_FOUR's display stops and deactivates it again.
				leak.gameObject.SetActive(true);
				leak.Play();
				selectedAnimator = gloves.GetComponent<Animator>();
				selectedAnimator.SetBool("Deflate", true);
				selectedAnimator.SetBool("Previous", false);
			}
		} else if (state == STATE.CAMERA_ELEVEN_FOUR) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Back to ELEVEN_THREE: hide the head, clear Place Near Face and set Previous
					// on the gloves' Animator.
					head.SetActive(false);
					selectedAnimator = gloves.GetComponent<Animator>();
					selectedAnimator.SetBool("Place Near Face", false);
					selectedAnimator.SetBool("Previous", true);
				}
			} else {
				instructionText.text = ("Place the glove near your cheek and ear to feel and listen for leaks.");
				head.SetActive(true);
				leak.Stop();
				leak.gameObject.SetActive(false);
				selectedAnimator = gloves.GetComponent<Animator>();
				selectedAnimator.SetBool("Place Near Face", true);
				selectedAnimator.SetBool("Previous", false);
			}
		} else if (state == STATE.CAMERA_ELEVEN_FIVE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Back to ELEVEN_FOUR: hide the over-gloves, clear Stationary and set
					// Previous.
					overGloves.SetActive(false);
					selectedAnimator = gloves.GetComponent<Animator>();
					selectedAnimator.SetBool("Stationary", false);
					selectedAnimator.SetBool("Previous", true);
				}
			} else {
				instructionText.text = ("Always use protective leather gloves on top of rubber gloves.");
				overGloves.SetActive(true);
				head.SetActive(false);
				selectedAnimator = gloves.GetComponent<Animator>();
				selectedAnimator.SetBool("Stationary", true);
				selectedAnimator.SetBool("Previous", false);
			}
		} else if (state == STATE.CAMERA_ELEVEN_SIX) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Undo of the module-end display: Next shown and reopened, Previous kept open,
					// Restart switched off and hidden.
					nextButton.gameObject.SetActive(true);
					nextButton.SetState(ButtonState.Available);
					previousButton.SetState(ButtonState.Available);
					restartButton.SetState(ButtonState.Off);
					restartButton.gameObject.SetActive(false);
				}
				// Restart is gated on previousButton being Available. The cursor is reset before
				// the scene reloads.
				if (selectedGameObject.tag == "Restart Button") {
					if (previousButton.GetState() == ButtonState.Available) {
						Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
						Application.LoadLevel(Application.loadedLevelName);
					}
				}
			} else {
				// End of the gloves module. Next is disabled and hidden, so TWELVE_ONE can't be
				// reached from here.
				instructionText.text = "Module complete: Checking the Gloves.";
				nextButton.SetState(ButtonState.Off);
				nextButton.gameObject.SetActive(false);
				previousButton.SetState(ButtonState.Available);
				restartButton.gameObject.SetActive(true);
				restartButton.SetState(ButtonState.Available);
			}
		} else if (state == STATE.CAMERA_TWELVE_ONE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
				}
			} else {
				// Entry step of module 4: Next open, Previous Off.
				instructionText.text = ("The service plug removal and high voltage disconnect must be complete.");
				nextButton.SetState(ButtonState.Available);
				previousButton.SetState(ButtonState.Off);
			}
		} else if (state == STATE.CAMERA_TWELVE_TWO) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
				}
			} else {
				instructionText.text = ("Then wait 10 minutes before proceeding.");
				nextButton.SetState(ButtonState.Available);
				previousButton.SetState(ButtonState.Available);
			}
		} else if (state == STATE.CAMERA_TWELVE_THREE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Selectable") {
					// Clicking the object named Inverter moves on with the camera's Next trigger.
					// inverterPlate keeps its highlight because the THIRTEEN steps highlight it
					// again.
					if (selectedGameObject.name == "Inverter") {
						//Activate
						state = (STATE) ((int) state +1);
						inputManager.animator.SetTrigger("Next");
					}
				}
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
					// Next is Off in this step's display. When it is taken, the inverter's
					// Previous flag is cleared on the way.
					selectedAnimator = inverter.GetComponent<Animator>();
					selectedAnimator.SetBool("Previous", false);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Back to TWELVE_TWO, which doesn't draw highlights, so the inverter plate is
					// restored here.
					foreach (Renderer render in inverterPlate.GetComponentsInChildren<Renderer>())
					{
						render.material = batteryMaterial;
					}
				}
			} else {
				instructionText.text = ("Locate and (Click) to select the inverter under the hood.");
				foreach (Renderer render in inverterPlate.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				nextButton.SetState(ButtonState.Off);
				previousButton.SetState(ButtonState.Available);
			}
		} else if (state == STATE.CAMERA_THIRTEEN_ONE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				// Any object tagged Bolt triggers the inverter's Unbolt, with no name check, and
				// moves on to THIRTEEN_TWO.
				if (selectedGameObject.tag == "Bolt") {
					// Activate
					selectedAnimator = inverter.GetComponent<Animator>();
					selectedAnimator.SetBool("Previous", false);
					selectedAnimator.SetBool("Unbolt", true);
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Back to TWELVE_THREE: the camera's Previous trigger is set, the cursor
					// reset, and the inverter's Animator given Previous true and Unbolt false.
					inputManager.animator.SetTrigger("Previous");
					Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
					selectedAnimator = inverter.GetComponent<Animator>();
					selectedAnimator.SetBool("Previous", true);
					selectedAnimator.SetBool("Unbolt", false);
					inputManager.animator.SetTrigger("Previous");
				}
			} else {
				instructionText.text = ("(Click bolt) to remove the bolts from the inverter cover.");
				foreach (Renderer render in inverterPlate.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				Cursor.SetCursor(wrenchCursor, cursorHotSpot, CursorMode.ForceSoftware);
				nextButton.SetState(ButtonState.Off);
				previousButton.SetState(ButtonState.Available);
				selectedAnimator = inverter.GetComponent<Animator>();
				selectedAnimator.SetBool("Previous", false);
				selectedAnimator.SetBool("Unbolt", false);
			}
		} else if (state == STATE.CAMERA_THIRTEEN_TWO) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				// Any Selectable object removes the cover here; this step doesn't check the name.
				if (selectedGameObject.tag == "Selectable") {
					// Activate
					selectedAnimator = inverter.GetComponent<Animator>();
					selectedAnimator.SetBool("Remove", true);
					selectedAnimator.SetBool("Previous", false);
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					selectedAnimator = inverter.GetComponent<Animator>();
					selectedAnimator.SetBool("Remove", false);
					selectedAnimator.SetBool("Previous", true);
				}
			} else {
				instructionText.text = ("(Click cover) to remove the inverter cover.");
				foreach (Renderer render in inverterPlate.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				Cursor.SetCursor(glovesCursor, cursorHotSpot, CursorMode.ForceSoftware);
				nextButton.SetState(ButtonState.Off);
				previousButton.SetState(ButtonState.Available);
				selectedAnimator = inverter.GetComponent<Animator>();
				selectedAnimator.SetBool("Remove", false);
				selectedAnimator.SetBool("Previous", false);
			}
		} else if (state == STATE.CAMERA_THIRTEEN_THREE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Back to THIRTEEN_TWO: hide the inverter-side multimeter and its icon.
					multimeter2.SetActive(false);
					multimeterIcon2.SetActive(false);
				}
			} else {
				instructionText.text = ("Check the DC Volts from the high voltage DC battery input terminals is 0.");
				foreach (Renderer render in inverterPlate.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				// Shows multimeter2 for the inverter input terminals. Both buttons open, since
				// this step needs no object click.
				multimeter2.SetActive(true);
				multimeterIcon2.SetActive(true);
				Cursor.SetCursor(glovesCursor, cursorHotSpot, CursorMode.ForceSoftware);
				nextButton.SetState(ButtonState.Available);
				previousButton.SetState(ButtonState.Available);
				inputManager.animator.CrossFade("Static Camera 13", 0.5f);
			}
		} else if (state == STATE.CAMERA_THIRTEEN_FOUR) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Back to THIRTEEN_THREE: hide multimeter3 and restore the default cursor
					// until that step's display sets the gloves cursor.
					multimeter3.SetActive(false);
					multimeterIcon2.SetActive(false);
					Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
				}
			} else {
				instructionText.text = ("Check that the Volts(DC) is 12.6 at the 12V battery before proceeding.");
				multimeter3.SetActive(true);
				multimeterIcon2.SetActive(false);
				Cursor.SetCursor(multimeterCursor, cursorHotSpot, CursorMode.ForceSoftware);
				inputManager.animator.CrossFade("Static Camera 4", 0.5f);
			}
		} else if (state == STATE.CAMERA_THIRTEEN_FIVE) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					// Next hides the HV multimeter. THIRTEEN_SIX's display then shows multimeter3
					// for the second 12 V reading.
					state = (STATE) ((int) state +1);
					multimeter.SetActive(false);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					multimeter3.SetActive(true);
					multimeterIcon2.SetActive(false);
					multimeter.SetActive(false);
					Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
				}
			} else {
				instructionText.text = ("Then check that the Volts(DC) is 0 at the inverter battery before proceeding.");
				multimeter3.SetActive(false);
				multimeterIcon2.SetActive(true);
				multimeter.SetActive(true);
				Cursor.SetCursor(multimeterCursor, cursorHotSpot, CursorMode.ForceSoftware);
				inputManager.animator.CrossFade("Static Camera 13", 0.5f);
			}
		} else if (state == STATE.CAMERA_THIRTEEN_SIX) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					// Next from the last reading hides multimeter3 and its icon before the
					// completion step.
					state = (STATE) ((int) state +1);
					multimeter3.SetActive(false);
					multimeterIcon2.SetActive(false);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					multimeter3.SetActive(false);
					multimeterIcon2.SetActive(true);
					Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
				}
			} else {
				instructionText.text = ("Again check that the Volts(DC) is 12.6 at the 12V battery before proceeding.");
				multimeter3.SetActive(true);
				multimeterIcon2.SetActive(false);
				Cursor.SetCursor(multimeterCursor, cursorHotSpot, CursorMode.ForceSoftware);
				inputManager.animator.CrossFade("Static Camera 4", 0.5f);
			}
		} else if (state == STATE.CAMERA_THIRTEEN_SEVEN) { 
			if (selectedGameObject != null && inputManager.inputEventState == InputEventState.Began)
			{
				if (selectedGameObject.tag == "Next Button")
				if (nextButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state +1);
				}
				if (selectedGameObject.tag == "Previous Button")
				if (previousButton.GetState() == ButtonState.Available) {
					state = (STATE) ((int) state -1);
					// Reset Previous Buttons
					nextButton.SetState(ButtonState.Available);
					nextButton.gameObject.SetActive(true);
					restartButton.SetState(ButtonState.Off);
					restartButton.gameObject.SetActive(false);
				}
				// Restart is gated on previousButton being Available. The cursor is reset before
				// the scene reloads.
				if (selectedGameObject.tag == "Restart Button") {
					if (previousButton.GetState() == ButtonState.Available) {
						Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
						Application.LoadLevel(Application.loadedLevelName);
					}
				}
			} else {
				// End of the inverter module: Next disabled and hidden, Previous open, Restart
				// shown.
				instructionText.text = ("Module complete: Similar procedure used on HVAC, steering, motor, controller, etc.");
				nextButton.SetState(ButtonState.Off);
				nextButton.gameObject.SetActive(false);
				previousButton.SetState(ButtonState.Available);
				restartButton.gameObject.SetActive(true);
				restartButton.SetState(ButtonState.Available);	
				// The inverter plate keeps pulsing on the completion step, with the default cursor
				// and the inverter camera view.
				foreach (Renderer render in inverterPlate.GetComponentsInChildren<Renderer>())
				{
					render.material = batteryOutlineMaterial;
					render.sharedMaterial.SetColor("_OutlineColor", Color.Lerp(new Color(0, 1, 0, 0), new Color(0, 1, 0, 1), Mathf.PingPong(Time.time, 0.5f)/0.5f));
					render.sharedMaterial.SetColor("_Color", Color.Lerp(new Color(0.5f, 1, 0.5f, 1), new Color(1, 1, 1, 1), (Mathf.PingPong(Time.time, 0.5f)/0.5f)));
				}
				Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
				inputManager.animator.CrossFade("Static Camera 13", 0.5f);
			}
		}
	}
}
