/*
 * Shows a one-time new-player gift popup, switching the game state to NEWPGIFT while it is open
 * and restoring the earlier state on close. Button clicks are routed by button name; "Get" grants
 * a fixed bundle, marks the gift claimed and refreshes the UI of the loaded scene.
 */
using UnityEngine;

public class NewPGiftUI : MonoBehaviour {
	public GameObject newpGiftUI;
	public TweenScale newpGiftScale;
	/// <summary>
	/// Saved on open and restored on close; closing without an earlier open restores the enum's
	/// default value.
	/// </summary>
	private GameState preState;
	public static NewPGiftUI newpGiftUIScript;
	
	public GameObject libaoObj;
	/// <summary>
	/// Lets Update hide the gift entry object only once after the claimed flag turns true.
	/// </summary>
	private bool bShowLiBao=true;
	
	// Use this for initialization
	void Start () {
		newpGiftUI.SetActive(false);
		newpGiftUIScript=this;
	}
	
	// Update is called once per frame
	void Update () {
		if(bShowLiBao && PlayerRManager.player.bGift1)
		{
			bShowLiBao=false;
			libaoObj.SetActive(false);
		}
	}
	
	public void ShowNewPGiftUI(bool bShow)
	{	
		if(bShow==true)
		{
			if(PlayerRManager.player.bGift1==true)		//已领过礼物
			{return;}
			preState = GameR.gameState;
			GameR.SetGameState(GameState.NEWPGIFT);
			newpGiftUI.SetActive(true);
			newpGiftScale.ResetToBeginning();
			newpGiftScale.PlayForward();
		}
		else
		{
			GameR.SetGameState(preState);
			newpGiftUI.SetActive(false);
		}
	}
	
	
	public void NewPGiftBtnResponse()
	{
		string btnname = BtnClick.btnname;
		if ("Close".Equals(btnname))	//关闭按钮
		{		
			ShowNewPGiftUI(false);
		}
		else if ("Get".Equals(btnname))
		{
			getNewPGiftRet();
		}
	}
	
	
	//领取新手礼包奖励结果
	public void getNewPGiftRet()
	{
		libaoObj.SetActive(false);
		PlayerRManager.player.setGift1(true);
		
		// Weapon 9 is unlocked, equipped and selected so the gift gun is usable at once.
		GameR.weaponManager.GetWeapon(9).setActive(true,false);
		GameR.weaponManager.EquipeGun(9);
		PlayerRManager.player.setCurSelectedGun(9);
		
		PlayerRManager.player.setCoins(PlayerRManager.player.coins+5000);	//金币
		
        PropR grenade = GameR.propManager.getGrenade(0);
        // Adds to existing stock, so 3 grenades become 13.
        grenade.setCount(grenade.count + 10,false);
        GameR.propManager.setCurSelectedGrenade(0);
		
        PropR glove = GameR.propManager.getGlove(0);
        glove.setCount(glove.count + 5,false);
        GameR.propManager.setCurSelectedGlove(0);
		
        PropR medical = GameR.propManager.getMedical();
        medical.setCount(medical.count + 10,false);
		
        PropR decoy = GameR.propManager.getDecoy();
        decoy.setCount(decoy.count + 10,false);
		
		ShowMessage.msg.showMsg("获得礼物成功"); 
		ShowNewPGiftUI(false);				//弹窗 +关闭当前窗口
		GameR.SetGameState(preState);
		// Scene index 0 refreshes the menu UI; any other scene refreshes play data and switches to
		// weapon 9.
		if(Application.loadedLevel==0)		//主菜单界面
		{
			CommonUI.commonUIScript.UpdateCommon();
		}
		else
		{
			PlayUI.playUIScript.updatePlayData();
			GameR.weaponManager.SwitchWeapon(9);
		}
	}
}
