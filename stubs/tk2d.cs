// Stand-in for 2D Toolkit's button and sprite (tk2dButton, tk2dSprite).
using UnityEngine;

/// <summary>On a tap, while enabled, sends its message (with its argument, if any) to its target.</summary>
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";
	public object messageArgument;

	void OnMouseUpAsButton()
	{
		if (enabled && targetObject && messageName != "")
			targetObject.SendMessage(messageName, messageArgument);
	}
}

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
}
