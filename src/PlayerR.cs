/// <summary>
/// Player record, held as one static instance by PlayerRManager. Its setters only assign, and the
/// tests reset the record by replacing PlayerRManager.player.
/// </summary>
public class PlayerR
{
	public int CWin, CLost, CKills, CHeadShots, EKills, level;
	public float levelUpgrade;
	public int coins;
	public bool bGift1;
	public int curSelectedGun;

	public void setCoins (int coins)
	{
		this.coins = coins;
	}

	public void setGift1 (bool bGift1)
	{
		this.bGift1 = bGift1;
	}

	public void setCurSelectedGun (int gun)
	{
		curSelectedGun = gun;
	}
}

public class PlayerRManager
{
	public static PlayerR player = new PlayerR ();
}
