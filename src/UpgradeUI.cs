/*
 * Registers itself on Awake and shows or hides the upgrade panel through ShowUpgrade.
 */
using UnityEngine;

public class UpgradeUI : MonoBehaviour
{
	public static UpgradeUI upgradeUIScript;
	public GameObject upgradeObj;

	void Awake ()
	{
		upgradeUIScript = this;
	}

	public void ShowUpgrade (bool bShow)
	{
		upgradeObj.SetActive (bShow);
	}
}
