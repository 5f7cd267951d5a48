/*
 * Registers itself on Awake and writes the player's coins into the menu label when UpdateCommon is
 * called.
 */
using UnityEngine;

public class CommonUI : MonoBehaviour
{
	public static CommonUI commonUIScript;
	public UILabel coinsLabel;

	void Awake ()
	{
		commonUIScript = this;
	}

	public void UpdateCommon ()
	{
		coinsLabel.text = "" + PlayerRManager.player.coins;
	}
}
