using System;
using System.IO;
using UnityEngine;
using Xunit;

public class JobTests
{
	StringWriter output = new StringWriter ();

	public JobTests ()
	{
		Console.SetOut (output);
		PlayerRManager.player = new PlayerR ();
	}

	[Fact]
	public void FreeCoinsAreAddedWithAMessage ()
	{
		GameInterface.gameInterface = new GameInterfaceImp ();
		ShowMessage message = new GameObject ("Message").AddComponent<ShowMessage> ();
		message.msgLabel = new GameObject ("MessageText").AddComponent<UILabel> ();
		StoreFps1 store = new GameObject ("Store").AddComponent<StoreFps1> ();
		store.coinsLabel = new GameObject ("StoreCoins").AddComponent<UILabel> ();
		message.gameObject.SendMessage ("Awake");
		store.gameObject.SendMessage ("Awake");

		new GameObject ("Ads").AddComponent<Ads> ().ShowRewordAds ();

		Assert.Equal (5000, PlayerRManager.player.coins);
		Assert.Equal ("获得 5000 金币.", message.msgLabel.text);
		Assert.Equal ("5000", store.coinsLabel.text);
	}
}
