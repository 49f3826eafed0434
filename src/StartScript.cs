/*
 * Drives the main menu, where one of three level buttons is selected at a time through three
 * bools. Arrow keys or either stick move the selection left or right, and it stops at the ends.
 * Space or the A button loads the matching scene. Each frame the buttons are recoloured to show
 * the selection, and mainImage bobs and rocks on cosine waves around its starting position.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartScript : MonoBehaviour {

    public int LevelLoad;
    public int MaxLevel;
    /// <summary>
    /// LastLeftSelection and LastRightSelection hold the last full stick deflection seen (-1, 0 or
    /// 1). A held stick therefore moves the selection once, not every frame, until the axis returns
    /// to 0.
    /// </summary>
    public int LastLeftSelection;
    public int LastRightSelection;

    public GameObject Level1Button;
    public GameObject Level2Button;
    public GameObject Level3Button;

	public Transform mainImage;
	/// <summary>
	/// Captured once in Start so the bobbing offset is applied around a fixed point rather than
	/// accumulating.
	/// </summary>
	private Vector3 origPosition;

	/// <summary>
	/// Exactly one of these is meant to be true; the Shift methods move a single true flag one
	/// step.
	/// </summary>
	public bool Level1Selected;
    public bool Level2Selected;
    public bool Level3Selected;

    public Color SelectedColor;
    public Color NonSelectedColor;

	private string rightStick;
	private string leftStick;
	private string rightTrigger;
	private string leftTrigger;

	private KeyCode AButton;

    // Use this for initialization
    private void Start ()
    {
        Level1Selected = true;
        Level2Selected = false;
        Level3Selected = false;

		leftStick = "LeftX";
		rightStick = "RightXPC";
		rightTrigger = "RightTriggerPC";
		leftTrigger = "LeftTriggerPC";
		AButton = KeyCode.Joystick1Button0;

		origPosition = mainImage.localPosition;

		Singleton<SoundManager>.instance.StopAll();
		Singleton<SoundManager>.instance.PlayMenuTheme();
	}

	// Update is called once per frame
	private void Update ()
    {
		// A centred stick clears its latch, so the next full push counts again.
		if (Input.GetAxis(rightStick) == 0) { LastRightSelection = 0;}
		if (Input.GetAxis(leftStick) == 0) { LastLeftSelection = 0; }

		// Arrow keys act on release. Stick moves need the axis at exactly -1 or 1 and not already
		// latched. The else-if chain allows at most one step per direction per frame.
		if (Input.GetKeyUp(KeyCode.LeftArrow)) { ShiftSelectedLeft(); }
		else if (Input.GetAxis(rightStick) == -1 && LastRightSelection != -1) { ShiftSelectedLeft(); LastRightSelection = -1; }
		else if (Input.GetAxis(leftStick) == -1 && LastLeftSelection != -1) {ShiftSelectedLeft(); LastLeftSelection = -1; }

		if (Input.GetKeyUp(KeyCode.RightArrow)) { ShiftSelectedRight(); }
		else if (Input.GetAxis(rightStick) == 1 && LastRightSelection != 1){ ShiftSelectedRight(); LastRightSelection = 1; }
		else if (Input.GetAxis(leftStick) == 1 && LastLeftSelection != 1) { ShiftSelectedRight(); LastLeftSelection = 1; }
        CheckColors();
		if  ((Input.GetKeyUp(KeyCode.Space)) || (Input.GetKeyUp(AButton)))
		{
			SelectLevel();
		}

		// With w the wave value, the vertical offset is 3 * (2w - 1) units: w = 1 gives +3, w =
		// 0.5 gives 0, w = 0 gives -3.
		mainImage.localPosition = origPosition + Vector3.up * 3 * (MathTools.CosineWave(Time.time * 0.5f) * 2f - 1f);
		// The tilt is 4 * (2w - 1) degrees about the z axis, with the wave input advancing at half
		// the rate used for the bob.
		mainImage.localRotation = Quaternion.AngleAxis(4 * (MathTools.CosineWave(Time.time * 0.25f) * 2f - 1f), Vector3.forward);
	}

    public void SelectLevel()
    {
        // Scene build indices 1 to 3 correspond directly to the three level buttons.
        if (Level1Selected){SceneManager.LoadScene(1);}
        if (Level2Selected){SceneManager.LoadScene(2);}
        if (Level3Selected){SceneManager.LoadScene(3);}
    }

    /// <summary>
    /// The selection moves 1 to 2 to 3 and stays on 3. Each branch returns so only one step happens
    /// per call.
    /// </summary>
    public void ShiftSelectedRight()
    {
        if (Level3Selected) {return; }
        if (Level2Selected)
        {
            Level2Selected = false;
            Level3Selected = true;
            return;
        }
        if (Level1Selected)
        {
            Level1Selected = false;
            Level2Selected = true;
            return;
        }
    }

    public void ShiftSelectedLeft()
    {
        if (Level1Selected) { return; }
        if (Level2Selected)
        {
            Level1Selected = true;
            Level2Selected = false;
            return;
        }
        if (Level3Selected)
        {
            Level2Selected = true;
            Level3Selected = false;
            return;
        }
    }

    public void CheckColors()
    {
        // Every button is reset to NonSelectedColor first, so a previously highlighted one does
        // not stay lit.
        Level1Button.GetComponent<Image>().color = NonSelectedColor;
        Level2Button.GetComponent<Image>().color = NonSelectedColor;
        Level3Button.GetComponent<Image>().color = NonSelectedColor;
        if (Level1Selected) { Level1Button.GetComponent<Image>().color = SelectedColor; }
        if (Level2Selected) { Level2Button.GetComponent<Image>().color = SelectedColor; }
        if (Level3Selected) { Level3Button.GetComponent<Image>().color = SelectedColor; }
    }
}
