/*
 * On Start, installs the coin interface and initialises the AdMob component, which it finds on its
 * own object. It must therefore share an object with AdmobAdsI.
 */
using UnityEngine;

public class GameStart : MonoBehaviour
{
	void Start ()
	{
		GameInterface.gameInterface = new GameInterfaceImp ();
		GetComponent<AdmobAdsI> ().init ();
	}
}
