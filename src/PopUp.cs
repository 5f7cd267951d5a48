/*
 * Drives a pop-up panel: showing it saves GameR.gameState and switches to POPUP, and hiding
 * restores the saved state. Clicks are handled only in POPUP and routed by button name.
 */
using UnityEngine;

public class PopUp : MonoBehaviour
{
	public GameObject popUpObj;
	private GameState preState;
	public static PopUp popUpScript;
	public static int showCount = 0;

	// Use this for initialization
	void Start ()
	{
		// The panel starts hidden, and the static instance is only set once Start runs.
		popUpObj.SetActive (false);
		popUpScript = this;
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	public void ShowPopUp (bool bShow)
	{
		// Ignores bShow and always restores preState and hides the panel.
		GameR.gameState = preState;
		popUpObj.SetActive (false);
	}
	//弹出提示框
	public void yuanlaideShowPopUp (bool bShow)
	{
		if (bShow) {
			showCount++;
			// From the fourth show request on, the call is skipped, but the count still rises.
			if (showCount > 3) {
				return;
			}
			// Must be saved before switching to POPUP so that hiding can return to it.
			preState = GameR.gameState;
			Debug.Log ("preState:" + preState);
			GameR.gameState = GameState.POPUP;
			popUpObj.SetActive (true);
		} else {

			GameR.gameState = preState;
			popUpObj.SetActive (false);
		}
	}
	//点击回报
	public void OnClick ()
	{
		//如果游戏状态不为POPUP,直接return.
		if (GameR.gameState != GameState.POPUP)
			return;
		string btnStr = UIButton.current.gameObject.name;
		Debug.Log (btnStr);
		ResponsePopupBtn (btnStr);
	}
	//返回响应点击
	public void ResponsePopupBtn (string btnStr)
	{
		switch (btnStr) {

		case "Game1":
			U3dCall.OpenDownload ("com.mountain.sniper.shooting.strike.war");
			break;
		case "Game2":
			U3dCall.OpenDownload ("com.counter.terrorist.sniper.hunter.doing");
			break;
				
		case "Close":
			ShowPopUp (false);
			break;

		}
		
	}
}
