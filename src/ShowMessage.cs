/*
 * Registers itself on Awake and shows any text passed to showMsg in its label.
 */
using UnityEngine;

public class ShowMessage : MonoBehaviour
{
	public static ShowMessage msg;
	public UILabel msgLabel;

	void Awake ()
	{
		msg = this;
	}

	public void showMsg (string text)
	{
		msgLabel.text = text;
	}
}
