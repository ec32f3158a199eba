// A plain stand-in for Unity's UnityEngine.UI and UnityEngine.Events: only the members that the game's
// scripts and the player call. It is not Unity.
using System;

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		Action listeners;
		public void AddListener(Action call) { listeners += call; }
		public void Invoke() { if (listeners != null) listeners(); }
	}

	public class UnityEvent<T>
	{
		Action<T> listeners;
		public void AddListener(Action<T> call) { listeners += call; }
		public void Invoke(T arg) { if (listeners != null) listeners(arg); }
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public readonly Events.UnityEvent onClick = new Events.UnityEvent();
	}

	public class Slider : Behaviour
	{
		public readonly Events.UnityEvent<float> onValueChanged = new Events.UnityEvent<float>();
		float current;
		public float value { get { return current; } set { current = value; onValueChanged.Invoke(value); } }
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
	}
}
