/*
 * Credits the player with 5000 coins, shows a message, then refreshes the store display in
 * build-index-0 scenes or the play UI in other scenes.
 */
using KGFUtils.Settings;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameInterfaceImp : GameInterface {
    /// <summary>
    /// 金币激励广告接口实现
    /// </summary>

    public override void AddCoins(int coins) {
        PlayerRManager.player.setCoins(PlayerRManager.player.coins + 5000);
        ShowMessage.msg.showMsg("获得 " + 5000 + " 金币.");
        // Only one of the two displays is refreshed, chosen by the active scene's build index.
        if (SceneManager.GetActiveScene().buildIndex == 0) {
            StoreFps1.storeScript.updateStoreFps1();
        }
        else {
            PlayUI.playUIScript.updatePlayData();
        }
    }
}
