/*
 * Records, in a static field, the name of the last object whose OnClick message reached it.
 */
using UnityEngine;

public class BtnClick : MonoBehaviour
{
	public static string btnname;

	//被点击的按钮
	void OnClick ()
	{
		btnname = gameObject.name;
	}
}
