// Stand-in for Unity's UI button (UnityEngine.UI.Button) and its click event
// (UnityEngine.Events.UnityEvent).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		readonly List<Action> listeners = new List<Action>();
		public void AddListener(Action call) { listeners.Add(call); }
		public void Invoke() { foreach (Action call in listeners.ToArray()) Host.Run(call); }
	}
}

namespace UnityEngine.UI
{
	/// <summary>A press reaches onClick only while the button is enabled.</summary>
	public class Button : MonoBehaviour
	{
		public Events.UnityEvent onClick = new Events.UnityEvent();
	}
}
