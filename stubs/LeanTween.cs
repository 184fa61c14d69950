// Stand-in for the LeanTween animation library: hands each motion on to the iTween stand-in.
using System;
using UnityEngine;

public enum LeanTweenType { easeOutBounce }

public class LTDescr
{
	internal iTween tween;

	public LTDescr setEase(LeanTweenType ease)
	{
		tween.ease = (iTween.EaseType)Enum.Parse(typeof(iTween.EaseType), ease.ToString());
		return this;
	}
}

public static class LeanTween
{
	public static LTDescr moveLocal(GameObject target, Vector3 to, float time)
	{
		return new LTDescr { tween = iTween.Launch(target, "move", iTween.Hash("position", to, "islocal", true, "time", time)) };
	}
}
