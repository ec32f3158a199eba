/*
 * Feeds player input into the Data component on the same object. Buttons and sliders write
 * navigation requests to ControlState, toggle the brakes, and set throttle and rudder. Update
 * writes aileron and elevator every frame from keyboard axes or from device tilt, depending on
 * typeInput.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputControl : MonoBehaviour
{
	public enum TypeInput
	{
		INPUT_PC,
		INPUT_SMARTPHONE,
		UNIVERSAL
	}

	[System.Serializable]
	public class UIControl
	{

		public Button btnPlay;
		public Button btnCredit;
		public Button btnToTutorial;
		public Button btnToGameplay;
		public Button btnClose;
		public Button btnBack;
		public Slider sldThrottle;
		public Slider sldRudder;
		public Button btnBrakes;
	}

	[System.Serializable]
	public class ControlGameObject
	{
		public GameObject[] gameobject;
	}

	private Data data;

	public TypeInput typeInput;
	public ControlGameObject AssetAlwaysActive;
	public UIControl UIC;

	void Awake()
	{
		// Awake runs before any Start, so the listed objects are active before scripts start.
		foreach (GameObject tmpAsset in AssetAlwaysActive.gameobject)
		{
			tmpAsset.active = true;
		}
	}

	// Use this for initialization
	void Start()
	{
		// Data must be on this GameObject. Listeners are attached once, and both Back and Close
		// request the main page.
		data = GetComponent<Data>();
        UIC.btnBack.onClick.AddListener(() => {
            ToMenu();
        });

        UIC.btnBrakes.onClick.AddListener(() => {
            ChangeBrakes();
        });

        UIC.btnClose.onClick.AddListener(() => {
            ToMenu();
        });

        UIC.btnCredit.onClick.AddListener(() => {
            ToCredit();
        });

        UIC.btnPlay.onClick.AddListener(() => {
            ToMission();
        });

        UIC.btnToGameplay.onClick.AddListener(() => {
            ToGameplay();
        });

        UIC.btnToTutorial.onClick.AddListener(() => {
            ToTutorial();
        });

        UIC.sldRudder.onValueChanged.AddListener((float value) => {
            ChangeRudder(value);
        });

        UIC.sldThrottle.onValueChanged.AddListener((float value) => {
            ChangeThrottle(value);
        });
	}

    private void ChangeThrottle(float value) 
	{ 
		data.Trottle = value;
	}

    private void ToTutorial()
    { 
        data.ControlState = STATES.TO_TUTORIAL;
    }
	private void ToGameplay() 
	{ 
		data.ControlState = STATES.TO_GAMEPLAY;
	}
	private void ToMission()
    { 
        data.ControlState = STATES.TO_MISSION;
    }
	private void ToCredit() 
	{ 
		data.ControlState = STATES.TO_CREDIT;
	}
	/// <summary>
	/// Each press flips the flag.
	/// </summary>
	private void ChangeBrakes() { data.Brakedown = !data.Brakedown; }
	private void ChangeRudder(float value) { data.Rudder = value; }
    private void ToMenu()
    {
		data.ControlState = STATES.TO_MAINPAGE;
	}
	
	// Update is called once per frame
	void Update()
	{
		switch (typeInput)
		{
			case TypeInput.INPUT_PC:
				UpdateInputPC();
				break;
			case TypeInput.INPUT_SMARTPHONE:
				UpdateInputSmartphone();
				break;
			case TypeInput.UNIVERSAL:
				UpdateInputUniversal();
				break;
			default:
				break;
		}	
	}

	/// <summary>
	/// UNIVERSAL reads tilt only.
	/// </summary>
	void UpdateInputUniversal()
	{
		UpdateInputSmartphone();
	}

	void UpdateInputSmartphone()
	{
		// Elevator is offset by 0.3, tripled, clamped to ±1 and inverted, so a z of -0.3 is
		// neutral and z = 0 gives -0.9. Aileron is doubled then clamped, so x = 0.25 gives 0.5.
		float aileron = Input.acceleration.x;
		float elevator = Input.acceleration.z;

		elevator += 0.3f;
		elevator *= 3;
		elevator = Mathf.Clamp(elevator, -1f, 1f);
		elevator *= -1;
		aileron *= 2;
		aileron = Mathf.Clamp(aileron, -1f, 1f);

		data.Aileron = aileron;
		data.Elevator = elevator;
	}

	void UpdateInputPC()
	{
		// Unity's keyboard axes, each already in -1 to 1.
		data.Elevator = Input.GetAxis("Vertical");
		data.Aileron = Input.GetAxis("Horizontal");
	}
}
