/*
 * Runs the in-game pause menu. P or the joystick Start button toggles pause. Pausing shows
 * PausePanel and sets Time.timeScale to 0; unpausing hides it and restores 1. While paused, left
 * and right choose between Resume and Quit, and Space or A confirms. Quit restores time and loads
 * the "Start" scene. ShiftedSelection latches one move until both sticks are centred.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{

    public Text LevelNumber;
    public GameObject PausePanel;
    public bool GamePaused;
    public Color SelectedColor;
    public Color UnSelectedColor;
    public bool ResumeSelected;
    public bool QuitSelected;
    public GameObject ResumeButton;
    public GameObject QuitButton;
    public bool ShiftedSelection;

	private string rightStick;
	private string leftStick;
	private string rightTrigger;
	private string leftTrigger;
	private KeyCode StartButton;
	private KeyCode AButton;
 
    // Use this for initialization
    private void Start()
    {
        PausePanel.SetActive(false);
        GamePaused = false;
        ResumeSelected = true;
        QuitSelected = false;
        ShiftedSelection = false;
		leftStick = "LeftX";
		rightStick = "RightXPC";
		rightTrigger = "RightTriggerPC";
		leftTrigger = "LeftTriggerPC";
		StartButton = KeyCode.Joystick1Button7;
		AButton = KeyCode.Joystick1Button0;
    }

    // Update is called once per frame
    private void Update ()
    {
        // Each toggle branch returns, so a press that pauses or unpauses does nothing else that
        // frame.
        if (Input.GetKeyUp("p") || Input.GetKeyUp(StartButton))
        {
            if (!GamePaused)
            {
                LoadPausePanel();
                GamePaused = true;
                // Reopening the menu always starts with Resume highlighted.
                ResumeSelected = true;
                QuitSelected = false;
                return;
            }
            if (GamePaused)
            {
                Unpause();
                GamePaused = false;
                return;
            }
        }
        if (GamePaused && !ShiftedSelection)
        {
			if (Input.GetAxis(leftStick) == -1 || Input.GetAxis(rightStick) == -1 || Input.GetKeyUp(KeyCode.LeftArrow))
			{
                // An early return here also skips the confirm check and recolouring for that
                // frame.
                if (ResumeSelected) { return; }
                if (!ResumeSelected) { ResumeSelected = true; QuitSelected = false; ShiftedSelection = true; }
            }
			if (Input.GetAxis(leftStick) == 1 || Input.GetAxis(rightStick) == 1 || Input.GetKeyUp(KeyCode.RightArrow))
			{
                if (!ResumeSelected) { return; }
                if (ResumeSelected) { ResumeSelected = false; QuitSelected = true; ShiftedSelection = true; }
            }
        }
		// Confirmation is checked only while paused, so Space and A are free during play.
		if (GamePaused && (Input.GetKeyUp(KeyCode.Space) || Input.GetKeyUp(AButton))){ ConfirmSelection();  return; }
		// This runs after the arrow-key handling. With both sticks centred, a latch set by an
		// arrow key clears in the same frame, so the latch only holds back stick input.
		if (Input.GetAxis(rightStick) == 0 && Input.GetAxis(leftStick) == 0){ShiftedSelection = false;}
        CheckColors();
    }
    public void CheckColors()
    {
        // If neither flag is set, the button colours are left unchanged.
        if (ResumeSelected) {ResumeButton.GetComponent<Image>().color = SelectedColor;QuitButton.GetComponent<Image>().color = UnSelectedColor; return; }
        if (QuitSelected) { ResumeButton.GetComponent<Image>().color = UnSelectedColor; QuitButton.GetComponent<Image>().color = SelectedColor; return; }
    }

    public void ConfirmSelection()
    {
        if (ResumeSelected) { Unpause(); }
        if (QuitSelected) {QuitToMain();}
    }

    public void LoadPausePanel()
    {
        PausePanel.SetActive(true);
        // A timeScale of 0 freezes time-scaled motion, but Update keeps running, so menu input is
        // still polled.
        Time.timeScale = 0;
    }

    public void Unpause()
    {
        PausePanel.SetActive(false);
        Time.timeScale = 1;
        GamePaused = false;
    }

    public void QuitToMain()
    {
        // Time.timeScale is global and survives scene loads, so it is reset before leaving;
        // otherwise the menu scene would open frozen.
        Time.timeScale = 1;
        SceneManager.LoadScene("Start");
    }
}
