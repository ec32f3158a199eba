// The player: Unity's part of the game, which these machines don't have. It builds the two levels from
// the scripts (the scenes are not written), fills the scripts' fields as Unity's serializer fills them,
// runs the frames through the engine stand-in in stubs/, and takes what a player does as typed lines.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	const float Step = 0.02f;
	static InputControl.TypeInput typeInput;
	static bool leap;

	public static void Main(string[] args)
	{
		Start(args);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			try { Console.Write(Do(line)); }
			catch (Exception e) { Console.WriteLine("cannot do '" + line + "': " + e.Message); }
		}
	}

	// The arguments: INPUT_PC (the default), INPUT_SMARTPHONE or UNIVERSAL, and leap for the Leap Motion hands.
	public static void Start(params string[] args)
	{
		leap = args.Contains("leap");
		typeInput = args.Where(a => a != "leap").Select(Enum.Parse<InputControl.TypeInput>).FirstOrDefault();
		Engine.Run(Build);
	}

	// One thing a player does; returns what it shows.
	public static string Do(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float[] n = w.Skip(1).Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0).ToArray();
		switch (w.FirstOrDefault())
		{
			case null: break;
			case "wait": for (int i = 0; i < Math.Round(n[0] / Step) && !Engine.quit; i++) Engine.Frame(Step); break;
			case "click": Find(w[1]).GetComponent<Button>().onClick.Invoke(); break;
			case "slide": Find(w[1]).GetComponent<Slider>().value = n[1]; break;
			case "key": Input.keysUp.Add(Enum.Parse<KeyCode>(w[1])); break;
			case "axis": Input.axes[w[1]] = n[1]; break;
			case "tilt": Input.acceleration = new Vector3(n[0], n[1], n[2]); break;
			case "move": Find(w[1]).transform.position = new Vector3(n[1], n[2], n[3]); break;
			case "active": Find(w[1]).active = n[1] != 0; break;
			case "look": return Look();
			default: return "unknown: " + line + "\n";
		}
		return "";
	}

	// What a player sees and hears: each active GameObject, the clips playing, the level.
	static string Look()
	{
		StringBuilder seen = new StringBuilder();
		foreach (GameObject g in Engine.objects.Where(g => g.active))
		{
			int depth = 0;
			for (Transform t = g.transform.parent; t != null; t = t.parent) depth++;
			seen.Append(new string(' ', depth * 2) + g.name);
			if (g.GetComponent<Text>() != null) seen.Append(" \"" + g.GetComponent<Text>().text + "\"");
			if (g.GetComponent<Image>() != null) seen.Append(" " + g.GetComponent<Image>().color);
			if (g.GetComponent<Renderer>() != null && g.GetComponent<Renderer>().material.mainTexture != null)
				seen.Append(" texture " + g.GetComponent<Renderer>().material.mainTexture.name);
			string position = g.transform.position.ToString(), rotation = g.transform.eulerAngles.ToString();
			if (position != Vector3.zero.ToString()) seen.Append(" at " + position);
			if (rotation != Vector3.zero.ToString()) seen.Append(" rotation " + rotation);
			seen.AppendLine();
		}
		seen.AppendLine("playing: " + string.Join(", ", Engine.objects.SelectMany(g => g.components.OfType<AudioSource>())
			.Where(a => a.isPlaying).Select(a => a.clip.name)));
		return seen.AppendLine("level " + Engine.level).ToString();
	}

	static void Build(int level)
	{
		if (level == 0)
		{
			Make("splash", null, typeof(Splashscreen));
			Make("imLogo", null, typeof(Image));
		}
		else
		{
			Make("data", null, typeof(Data), typeof(InputControl));
			// The Leap Motion hands and face tracking update after InputControl, so that they, not the idle axes, steer.
			if (leap)
			{
				Make("leap", null, typeof(UIScripts));
				foreach (string device in new[] { "handRight", "handLeft", "noseCenter", "handCloseRight", "handCloseLeft" })
					Make(device, null).active = false;
				Make("cameraReal", null);
				Make("goDetectFace", null);
			}
			Make("gui", null, typeof(AeroplaneGUI));
			Make("sounds", null, typeof(SoundsManager));
			Place(Make("ground", null, typeof(BoxCollider)), new Vector3(0, -1, 0), new Vector3(2000, 2, 20000)).tag = "ground";

			Transform plane = Place(Make("plane", null, typeof(AeroplaneController), typeof(SpeechATC), typeof(BoxCollider)),
				new Vector3(0, 1.5f, 0), new Vector3(2, 1, 6)).transform;
			plane.gameObject.tag = "Player";
			Place(Make("nose", plane, typeof(DetectNose), typeof(BoxCollider)), new Vector3(0, 0, 3.5f), new Vector3(0.5f, 0.5f, 1))
				.GetComponent<BoxCollider>().isTrigger = true;
			Place(Make("wingLeft", plane, typeof(DetectWingLeft), typeof(BoxCollider)), new Vector3(-3, 0, 0), new Vector3(4, 0.2f, 1));
			Place(Make("wingRight", plane, typeof(DetectWingRight), typeof(BoxCollider)), new Vector3(3, 0, 0), new Vector3(4, 0.2f, 1));
			Place(Make("stabilizer", plane, typeof(DetectVerticalStabilizer), typeof(BoxCollider)), new Vector3(0, 1, -2.5f), new Vector3(0.2f, 1, 1));
			Place(Make("sensorGround", plane, typeof(SensorGround), typeof(BoxCollider)), new Vector3(0, -1.3f, 0), new Vector3(1, 0.6f, 1))
				.GetComponent<BoxCollider>().isTrigger = true;

			// The checkpoints, along the flight path ahead of the runway.
			GameObject points = Make("points", null, typeof(Points));
			for (int i = 0; i < 4; i++)
				Place(Make("point" + i, points.transform, typeof(Renderer)), new Vector3(0, 60 + 55 * i, 600 + 500 * i), new Vector3(80, 60, 10));

			Make("rotationResistance", Make("camRotation", null).transform, typeof(RotationResistance));
			Make("camFollow", null, typeof(AutoCam), typeof(ProtectCameraFromWallClip));

			Panel("goMainpage", null, "baling2", "kepalaBaling2");
			Panel("goMainpage", typeof(Button), "btnPlay", "btnCredit");
			Panel("goCredit", null, "baling2", "kepalaBaling2");
			Panel("goCredit", typeof(Button), "btnBack");
			Panel("goMission", null, "baling2", "kepalaBaling2");
			Panel("goMission", typeof(Button), "btnToTutorial", "btnToGameplay");
			Panel("goTutorial", null);
			Panel("goGameplay", null, "roll", "pitch", "compass", "altimeterTens", "altimeter", "speed");
			Panel("goGameplay", typeof(Text), "txPoint", "txTimer", "txTimeTarget", "txAltimeter", "txBrakes");
			Panel("goGameplay", typeof(Image), "bgThrottle", "throttle", "stir", "bgStir", "brakes", "cautionBrakes");
			Panel("goGameplay", typeof(Slider), "sldThrottle", "sldRudder");
			Panel("goGameplay", typeof(Button), "btnBrakes");
			Panel("goResult", typeof(Text), "txTitleResult", "txMission", "txScore", "txHand", "txBonusTime", "txTotalScore");
			Panel("goResult", typeof(Button), "btnClose");
			Make("txWarning", null, typeof(Text));
			Make("txDebug", null, typeof(Text));
			Make("imTransisi", null, typeof(Image));

		}
		foreach (MonoBehaviour script in Engine.objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
			Fill(script, null);
		if (level == 1)
			Find("data").GetComponent<InputControl>().typeInput = typeInput;
	}

	static GameObject Make(string name, Transform parent, params Type[] components)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		foreach (Type type in components)
			g.AddComponent(type);
		return g;
	}

	static GameObject Place(GameObject g, Vector3 position, Vector3 scale)
	{
		g.transform.localPosition = position;
		g.transform.localScale = scale;
		return g;
	}

	// A UI panel and its members, which show and hide with it.
	static void Panel(string panel, Type member, params string[] names)
	{
		GameObject g = Find(panel) ?? Make(panel, null);
		foreach (string name in names)
			Make(name, g.transform, member == null ? new Type[0] : new[] { member });
	}

	public static GameObject Find(string name, Transform scope = null)
	{
		return Engine.objects.FirstOrDefault(g => g.name == name && Under(g.transform, scope)) ?? Engine.objects.FirstOrDefault(g => g.name == name);
	}

	static bool Under(Transform t, Transform scope)
	{
		for (; t != null; t = t.parent)
			if (t == scope) return true;
		return scope == null;
	}

	// As Unity's serializer: public and [SerializeField] fields get the level's GameObject named after
	// the field (a group's members are looked for first under the group's panel, its first GameObject),
	// a clip of that name, a group object and an array that is never null.
	static void Fill(object target, Transform scope)
	{
		bool group = !(target is MonoBehaviour);
		foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
		{
			Type type = f.FieldType;
			if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
			if (type == typeof(AudioClip))
				f.SetValue(target, new AudioClip { name = f.Name, length = 3 });
			else if (type.IsArray && f.GetValue(target) == null)
				f.SetValue(target, Array.CreateInstance(type.GetElementType(), 0));
			else if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				GameObject g = Find(f.Name, scope);
				if (g == null) continue;
				f.SetValue(target, type == typeof(GameObject) ? g : g.GetComponent(type));
				if (group && scope == null && type == typeof(GameObject)) scope = g.transform;
			}
			else if (Attribute.IsDefined(type, typeof(SerializableAttribute)))
			{
				object value = f.GetValue(target) ?? Activator.CreateInstance(type);
				f.SetValue(target, value);
				Fill(value, null);
			}
		}
	}
}
