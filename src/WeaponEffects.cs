/*
 * On a raycast hit, spawns a surface-specific effect prefab at the hit point, oriented along the
 * surface normal, and plays a random impact clip there. The clip's volume depends on the weapon
 * currently selected. `ImpactEffects` forwards to `ImpactEffects2`, which does all the work.
 * `weaponObj` must be assigned beforehand, because the current weapon is read through its
 * `PlayerWeapons` child.
 */
using UnityEngine;

public class WeaponEffects : MonoBehaviour 
{
	[HideInInspector]
	public GameObject weaponObj;
	GameObject markObj;

	public AudioClip[] defaultImpactSounds;
	public AudioClip[] metalImpactSounds;
	public AudioClip[] woodImpactSounds;
	public AudioClip[] waterImpactSounds;
	public AudioClip[] glassImpactSounds;
	public AudioClip[] fleshImpactSounds;
	
	public AudioClip[] defaultImpactSoundsMelee;
	public AudioClip[] metalImpactSoundsMelee;
	public AudioClip[] woodImpactSoundsMelee;
	public AudioClip[] fleshImpactSoundsMelee;
	
	private AudioClip hitSound;
	
	public GameObject hitEffect;
	public GameObject bloodEffect;
	
	public GameObject brickEffect;
	public GameObject metalEffect;
	public GameObject woodEffect;
	public GameObject concreteEffect;
	public GameObject sandEffect;

	private float hitVolumeAmt = 1f;
	
	public void ImpactEffects2(RaycastHit hit)
	{
		Debug.Log(hit.collider.gameObject.tag);

		PlayerWeapons playerWeapons = weaponObj.GetComponentInChildren<PlayerWeapons>();
		// The weapon is resolved before the tag check, so this lookup runs even for hits that end
		// up producing nothing.
		WeaponBehavior behavior = playerWeapons.weaponOrder[playerWeapons.currentWeapon].GetComponent<WeaponBehavior>();

		switch(hit.collider.gameObject.tag)
		{
			case "GangsterBody":
			case "GangsterHead":
				return;
			default:
				break;
		}

		// The layer picks both the prefab and the clip array. Only metal and wood have their own
		// clips. Unlisted layers fall back to the brick effect with default clips. `Random.Range`
		// on ints excludes its upper bound, so an empty array makes the index throw.
		switch(hit.collider.gameObject.layer)
		{
			case 27://brick
				Instantiate(brickEffect, hit.point, Quaternion.LookRotation(hit.normal));
				hitSound = defaultImpactSounds[Random.Range(0, defaultImpactSounds.Length)];
				break;
			case 28://metal
				Instantiate(metalEffect, hit.point, Quaternion.LookRotation(hit.normal));
				hitSound = metalImpactSounds[Random.Range(0, metalImpactSounds.Length)];
				break;
			case 29://wood
				Instantiate(woodEffect, hit.point, Quaternion.LookRotation(hit.normal));
				hitSound = woodImpactSounds[Random.Range(0, woodImpactSounds.Length)];
				break;
			case 30://concrete
				Instantiate(concreteEffect, hit.point, Quaternion.LookRotation(hit.normal));
				hitSound = defaultImpactSounds[Random.Range(0, defaultImpactSounds.Length)];
				break;
			case 31://sand
				Instantiate(sandEffect, hit.point, Quaternion.LookRotation(hit.normal));
				hitSound = defaultImpactSounds[Random.Range(0, defaultImpactSounds.Length)];
				break;
			default:
				hitSound = defaultImpactSounds[Random.Range(0, defaultImpactSounds.Length)];
				Instantiate(brickEffect, hit.point, Quaternion.LookRotation(hit.normal));
				break;
		}
		
		// The projectile count wins over fire mode. For example, a semi-auto weapon with 8
		// projectiles gets 0.35, a full-auto single-projectile weapon gets 0.8, and only a
		// semi-auto single-projectile weapon gets full volume.
		if(behavior.projectileCount > 1)
		{
			hitVolumeAmt = 0.35f;
		}
		else if(behavior.semiAuto == false)
		{
			hitVolumeAmt = 0.8f;
		}
		else
		{
			hitVolumeAmt = 1.0f;
		}
			
		AudioSource.PlayClipAtPoint(hitSound, hit.point, hitVolumeAmt);
	}
	
	/// <summary>
	/// Takes the same hit and applies the same early return for the skipped tags.
	/// </summary>
	public void ImpactEffects(RaycastHit hit)
	{
		ImpactEffects2(hit);
	}
	
	public void BulletMarks(RaycastHit hit)
	{

	}
	
	public void BulletTracers(Vector3 direction, Transform MuzzleFlashTransform, bool submerged)
	{
	
	}
}
