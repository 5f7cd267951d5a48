/*
 * In-memory game state: the current GameState plus mode, weapon and prop data, all reached through
 * GameR's static fields. Weapons are created on first request, while props live in fixed arrays
 * and single fields made with the managers.
 */
using System.Collections.Generic;

public enum GameState
{
	NORMAL,
	NEWPGIFT,
	POPUP
}

public enum GameMode
{
	ClassicMode,
	ZombieMode
}

public class GameR
{
	/// <summary>
	/// Starts at NORMAL, since a static enum field begins at the first value, 0.
	/// </summary>
	public static GameState gameState;
	public static ModeRManager modeManager = new ModeRManager ();
	public static WeaponRManager weaponManager = new WeaponRManager ();
	public static PropRManager propManager = new PropRManager ();

	public static void SetGameState (GameState state)
	{
		gameState = state;
	}
}

public class ModeRManager
{
	public int zombieModeLevel;
	public GameMode curMode;
}

public class WeaponR
{
	public bool bActive;

	public void setActive (bool bActive, bool bSave)
	{
		this.bActive = bActive;
	}
}

public class WeaponRManager
{
	Dictionary<int, WeaponR> weapons = new Dictionary<int, WeaponR> ();
	public int equipedGun, curWeapon;

	public WeaponR GetWeapon (int id)
	{
		// A missing id gets a fresh, inactive weapon that is stored, so later calls return the
		// same object.
		if (!weapons.ContainsKey (id))
			weapons [id] = new WeaponR ();
		return weapons [id];
	}

	public void EquipeGun (int id)
	{
		equipedGun = id;
	}

	public void SwitchWeapon (int id)
	{
		curWeapon = id;
	}
}

public class PropR
{
	public int count;

	public void setCount (int count, bool bSave)
	{
		this.count = count;
	}
}

public class PropRManager
{
	/// <summary>
	/// Each array has one element, so only id 0 is valid for getGrenade and getGlove. Any other id
	/// throws IndexOutOfRangeException.
	/// </summary>
	PropR[] grenades = { new PropR () }, gloves = { new PropR () };
	PropR medical = new PropR (), decoy = new PropR ();
	public int curSelectedGrenade, curSelectedGlove;

	public PropR getGrenade (int id)
	{
		return grenades [id];
	}

	public PropR getGlove (int id)
	{
		return gloves [id];
	}

	public PropR getMedical ()
	{
		return medical;
	}

	public PropR getDecoy ()
	{
		return decoy;
	}

	/// <summary>
	/// Stores any id without checking it against the arrays.
	/// </summary>
	public void setCurSelectedGrenade (int id)
	{
		curSelectedGrenade = id;
	}

	public void setCurSelectedGlove (int id)
	{
		curSelectedGlove = id;
	}
}
