/*
 * Keeps, in a static instance set on Awake, the effect objects the scene wires in for the combat
 * effects to play or clone.
 */
using UnityEngine;

public class GamePlayR : MonoBehaviour
{
	public static GamePlayR gameRes;
	public ParticleSystem fireEffect;
	public GameObject hitWallEffect;
	public GameObject zombieDieExplosion;
	public GameObject bloodOutEffectGreen;
	public GameObject bloodOutEffectRed;

	void Awake ()
	{
		gameRes = this;
	}
}
