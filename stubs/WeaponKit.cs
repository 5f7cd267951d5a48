// Stand-in for the first-person weapon kit: the player's weapon list and a weapon's firing settings.
using UnityEngine;

public class PlayerWeapons : MonoBehaviour
{
	public GameObject[] weaponOrder;
	public int currentWeapon;
}

public class WeaponBehavior : MonoBehaviour
{
	public int projectileCount = 1;
	public bool semiAuto;
}
