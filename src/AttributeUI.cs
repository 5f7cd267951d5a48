/*
 * Shows or hides a player stats panel, filling its labels from the current player's records when
 * shown, and opens the upgrade panel for clicked buttons whose name starts with "Upgrade". Awake
 * publishes the most recently awakened instance through a static field, and OnDestroy clears it.
 */
using UnityEngine;

public class AttributeUI : MonoBehaviour
{	
	public static AttributeUI attributeUIScript;
	
	public GameObject attributeObj;
	public UILabel cmode;
	public UILabel zmode;
	public UILabel emode;
	public UILabel level;
	public UISlider defense;
	
	void Awake()
	{
		attributeUIScript = this;
	}
	void Update()
	{
    }

	
	public void AttributeBtnResponse()
	{
		string btnname = BtnClick.btnname;
		if(btnname.StartsWith("Upgrade"))
		{
			UpgradeUI.upgradeUIScript.ShowUpgrade(true);
		}
	}
	
	public void ShowAttribute(bool bShow)
	{
		if(bShow)
		{
			attributeObj.SetActive(true);
			
			PlayerR player = PlayerRManager.player;
			// Every letter a, b, c and d in the template is replaced, in that order, by wins,
			// losses, kills and headshots.
			cmode.text = GameStringR.TJResult.Replace("a", "" + player.CWin).Replace("b", "" + player.CLost).Replace("c", "" + player.CKills).Replace("d", "" + player.CHeadShots);
			emode.text = GameStringR.TJBestResult + player.EKills;
			zmode.text = "等级:" + GameR.modeManager.zombieModeLevel;
            level.text = "" + PlayerRManager.player.level;
            defense.value = PlayerRManager.player.levelUpgrade;
		}
		else
			attributeObj.SetActive(false);
	}
	
	void OnDestroy()
	{
		attributeUIScript  = null;
		print("Weapon UI Destroy");
	}
}
