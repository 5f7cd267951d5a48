/*
 * Registers itself on Awake and writes the player's coins to the HUD label when updatePlayData is
 * called.
 */
using UnityEngine;

public class PlayUI : MonoBehaviour
{
	public static PlayUI playUIScript;
	public UILabel coinsLabel;

	void Awake ()
	{
		playUIScript = this;
	}

	public void updatePlayData ()
	{
		coinsLabel.text = "" + PlayerRManager.player.coins;
	}
}
