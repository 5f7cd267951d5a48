/*
 * Plays visual effects from prefabs and a particle system held in GamePlayR.gameRes. The fire
 * effect moves one shared system, while the methods ending in 2 spawn new copies facing the
 * camera, throttling hit-wall and blood copies to one per 0.2 seconds each.
 */
using UnityEngine;

public class EffectsManagerR : MonoBehaviour {

    /// <summary>
    /// Time.time of the last spawned hit-wall copy; it starts at 0, so hits in the first 0.2
    /// seconds of play spawn nothing.
    /// </summary>
    float preHitWallEffect;
    float prebloodOutEffect;

    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void PlayFireEffect(Transform point) {
        // Moves the one shared system to the point rather than spawning a copy.
        GamePlayR.gameRes.fireEffect.transform.position = point.position;
        GamePlayR.gameRes.fireEffect.transform.rotation = point.rotation;
        GamePlayR.gameRes.fireEffect.Play();
    }
    public void PlayHitWallEffect(Vector3 point)
    {
    }
    public void PlayZombieDieExplosion(Vector3 point) {
    }
    public void PlayBloodOutEffect(Vector3 point)
    {
    }
    public void PlayHitWallEffect2(Vector3 point)
    {
        if (Time.time - preHitWallEffect > 0.2f)
        {
            Instantiate(GamePlayR.gameRes.hitWallEffect, point, Camera.main.transform.rotation);
            preHitWallEffect = Time.time;
        }
    }
    public void PlayZombieDieExplosion2(Vector3 point)
    {
        Instantiate(GamePlayR.gameRes.zombieDieExplosion, point, Camera.main.transform.rotation);
    }
    public void PlayBloodOutEffect2(Vector3 point) {
        if (Time.time - prebloodOutEffect > 0.2f)
        {
            // Zombie mode picks the green prefab; any other mode picks red.
            if (GameR.modeManager.curMode == GameMode.ZombieMode)
            {
                Instantiate(GamePlayR.gameRes.bloodOutEffectGreen, point, Camera.main.transform.rotation);
            }
            else {
                Instantiate(GamePlayR.gameRes.bloodOutEffectRed, point, Camera.main.transform.rotation);
            }
            prebloodOutEffect = Time.time;
        }
    }
}
