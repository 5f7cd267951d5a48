/*
 * Builds the scene, runs one frame, and then calls, in turn, the ad, stats, gift, pop-up and
 * combat entry points a session would reach. A header is printed before each group so the output
 * can be read section by section. These calls rely on static instances that exist only after the
 * EditorScene constructor has sent Awake.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// One short session: what other scripts of the game would call is called directly.
EditorScene scene = new EditorScene ();
scene.Frame (1);

Console.WriteLine ("-- free coins");
Ads.ads.ShowRewordAds ();

Console.WriteLine ("-- AdMob rewarded video");
// The video is shown only when AdMob reports one loaded.
if (AdmobAdsI.admobAds.IsLoadedAdmobReward ())
	AdmobAdsI.admobAds.ShowAdMobRewardVideo ();

Console.WriteLine ("-- Unity Ads");
UnityAds.unityads.ShowAds ();
if (UnityAds.unityads.isReadyUnityAds ())
	UnityAds.unityads.ShowRewordAds ();
Console.WriteLine ("reward ads available: " + Ads.ads.HasRewardAds ());

Console.WriteLine ("-- full-screen ad");
Ads.ads.yuanlaideshowFullScreenAds (() => Console.WriteLine ("continued after the ad"));

Console.WriteLine ("-- banner");
AdmobAdsI.admobAds.displayAdmobBanner ();
Ads.ads.hideBanner ();

Console.WriteLine ("-- stats panel");
AttributeUI.attributeUIScript.ShowAttribute (true);
scene.upgradeButton.SendMessage ("OnClick");

Console.WriteLine ("-- new-player gift");
NewPGiftUI.newpGiftUIScript.ShowNewPGiftUI (true);
scene.getButton.SendMessage ("OnClick");
scene.Frame (2);

Console.WriteLine ("-- cross-promotion pop-up");
PopUp.popUpScript.yuanlaideShowPopUp (true);
scene.game1Button.SendMessage ("OnClick");
scene.game2Button.SendMessage ("OnClick");
scene.popUpCloseButton.SendMessage ("OnClick");

Console.WriteLine ("-- in play");
// Makes build index 1 the active scene before the combat calls. The tests load the same index for
// the in-play case.
SceneManager.LoadScene (1);
scene.Frame (3);
Ads.ads.ShowRewordAdsUnity ();
scene.effects.PlayFireEffect (scene.firePoint);
scene.effects.PlayHitWallEffect2 (new Vector3 (1, 0, 5));
scene.effects.PlayZombieDieExplosion2 (new Vector3 (2, 0, 6));
scene.effects.PlayBloodOutEffect2 (new Vector3 (2, 1, 6));
// Layer 28 is the layer the impact test expects to give the metal effect and sound.
scene.weaponEffects.ImpactEffects (EditorScene.Hit (28));
