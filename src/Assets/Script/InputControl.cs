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
		foreach (GameObject tmpAsset in AssetAlwaysActive.gameobject)
		{
			tmpAsset.active = true;
		}
	}

	// Use this for initialization
	void Start()
	{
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

    private object ChangeThrottle(float value) 
	{ 
		data.Trottle = value;
		return 0;
	}

    private object ToTutorial()
    { 
        data.ControlState = STATES.TO_TUTORIAL;
        return 0;
    }
	private object ToGameplay() 
	{ 
		data.ControlState = STATES.TO_GAMEPLAY;
		return 0;
	}
	private object ToMission()
    { 
        data.ControlState = STATES.TO_MISSION;
        return 0;
    }
	private object ToCredit() 
	{ 
		data.ControlState = STATES.TO_CREDIT;
		return 0;
	}
	private object ChangeBrakes() { data.Brakedown = !data.Brakedown; return 0; }
	private object ChangeRudder(float value) { data.Rudder = value; return 0; }
    private object ToMenu()
    {
		data.ControlState = STATES.TO_MAINPAGE;
		return 0;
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

	void UpdateInputUniversal()
	{
		UpdateInputSmartphone();
	}

	void UpdateInputSmartphone()
	{
		float y = Input.acceleration.x;
		float Elevator = Input.acceleration.z;

		Elevator += 0.3f;
		Elevator *= 3;
		Elevator = Mathf.Clamp(Elevator, -1f, 1f);
		Elevator *= -1;
		y *= 2;
		y = Mathf.Clamp(y, -1f, 1f);

		data.Aileron = y;
		data.Elevator = Elevator;
	}

	void UpdateInputPC()
	{
		data.Elevator = Input.GetAxis("Vertical");
		data.Aileron = Input.GetAxis("Horizontal");
	}
}
