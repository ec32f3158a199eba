// A plain stand-in for the Unity engine's player loop: the live scene (the GameObjects of the loaded
// level), the frames that send Awake, Start and Update, and plain box physics that sends the trigger
// and collision messages. The player in example/ builds the levels; this runs them. It is not Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static int level;
		public static bool quit;
		internal static int nextLevel = -1;
		static Action<int> build;
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static List<(BoxCollider, BoxCollider)> touching = new List<(BoxCollider, BoxCollider)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		// Starts at level 0; buildLevel makes the GameObjects of a level and fills their fields.
		public static void Run(Action<int> buildLevel)
		{
			build = buildLevel;
			quit = false;
			Load(0);
		}

		static void Load(int index)
		{
			objects = new List<GameObject>();
			started.Clear();
			touching.Clear();
			level = index;
			build(index);
		}

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> fresh;
			while ((fresh = Live().Where(b => !started.Contains(b)).ToList()).Count > 0)
			{
				foreach (MonoBehaviour b in fresh) Send(b, "Awake");
				foreach (MonoBehaviour b in fresh) { started.Add(b); Send(b, "Start"); }
			}
			foreach (MonoBehaviour b in Live()) Send(b, "Update");
			Physics();
			Input.keysUp.Clear();
			if (nextLevel >= 0) { Load(nextLevel); nextLevel = -1; }
		}

		static List<MonoBehaviour> Live()
		{
			return objects.Where(g => g.active).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}

		// A script's message; what it throws is logged and the frame goes on, as in Unity.
		static void Send(Component to, string message, params object[] args)
		{
			MethodInfo method;
			if (!methods.TryGetValue((to.GetType(), message), out method))
				methods[(to.GetType(), message)] = method = to.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try { if (method != null) method.Invoke(to, args); }
			catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
		}

		static void SendAll(GameObject to, string message, object arg)
		{
			foreach (MonoBehaviour b in to.components.OfType<MonoBehaviour>().ToList()) Send(b, message, arg);
		}

		// A box is its GameObject's world position plus or minus half its world scale, axis-aligned.
		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 d = a.transform.position - b.transform.position, sa = a.transform.lossyScale, sb = b.transform.lossyScale;
			return Math.Abs(d.x) * 2 < Math.Abs(sa.x) + Math.Abs(sb.x) && Math.Abs(d.y) * 2 < Math.Abs(sa.y) + Math.Abs(sb.y)
				&& Math.Abs(d.z) * 2 < Math.Abs(sa.z) + Math.Abs(sb.z);
		}

		static void Physics()
		{
			// In the order of the level's GameObjects, so that a pair keeps its order from frame to frame.
			List<BoxCollider> boxes = objects.Where(g => g.active).SelectMany(g => g.components.OfType<BoxCollider>()).ToList();
			List<(BoxCollider, BoxCollider)> now = new List<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (Overlap(boxes[i], boxes[j])) now.Add((boxes[i], boxes[j]));
			foreach ((BoxCollider a, BoxCollider b) in now.Where(p => !touching.Contains(p)))
			{
				if (a.isTrigger || b.isTrigger)
				{
					SendAll(a.gameObject, "OnTriggerEnter", b);
					SendAll(b.gameObject, "OnTriggerEnter", a);
				}
				else
				{
					SendAll(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
					SendAll(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
				}
			}
			foreach ((BoxCollider a, BoxCollider b) in touching.Where(p => !now.Contains(p)))
			{
				if (a.isTrigger || b.isTrigger)
				{
					SendAll(a.gameObject, "OnTriggerExit", b);
					SendAll(b.gameObject, "OnTriggerExit", a);
				}
			}
			touching = now;
		}
	}
}
