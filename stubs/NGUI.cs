// Stand-in for the NGUI widgets the scripts use: labels, a slider, a scale tween and a button.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text { get; set { field = value; Console.WriteLine ("[" + name + "] " + value); } }
}

public class UISlider : MonoBehaviour
{
	public float value { get; set { field = value; Console.WriteLine ("[" + name + "] " + value); } }
}

public class TweenScale : MonoBehaviour
{
	public void ResetToBeginning ()
	{
	}

	public void PlayForward () => Console.WriteLine ("[" + name + "] scale tween plays");
}

public class UIButton : MonoBehaviour
{
	public static UIButton current;
	public Action onClick;

	void OnClick ()
	{
		current = this;
		onClick ();
		current = null;
	}
}
