/*
 * Registers itself on Awake and writes the player's coins to the store label when updateStoreFps1
 * is called.
 */
using UnityEngine;

public class StoreFps1 : MonoBehaviour
{
	public static StoreFps1 storeScript;
	public UILabel coinsLabel;

	void Awake ()
	{
		storeScript = this;
	}

	public void updateStoreFps1 ()
	{
		coinsLabel.text = "" + PlayerRManager.player.coins;
	}
}
