/*
 * Builds, in its constructor, the game objects that carry the game's scripts, together with the
 * labels, slider, tween, buttons, effect originals, weapons and sounds those scripts read, and
 * then drives them by sending messages by name. Every object made through Add is kept in objects,
 * so Send reaches it. Objects made directly with new GameObject get no Awake, Start or Update. All
 * wiring is finished before Awake and Start are sent, because those methods register static
 * instances and, as GameStart does, look up sibling components. Frame advances the stub clock and
 * sends Update, and Hit builds a ray hit for impact calls.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// The engine's part: the scene the editor holds (objects, components, inspector references and
// buttons wired to their handlers), started with Awake then Start, and its frames.
public class EditorScene
{
	/// <summary>
	/// Objects in creation order. Send walks this list, so messages reach objects in the order they
	/// were added.
	/// </summary>
	public List<GameObject> objects = new List<GameObject> ();
	public GameObject upgradeButton, backButton, getButton, giftCloseButton, game1Button, game2Button, popUpCloseButton;
	public EffectsManagerR effects;
	public Transform firePoint;
	public WeaponEffects weaponEffects;
	public PlayerWeapons playerWeapons;

	public EditorScene ()
	{
		// The ad scripts and GameStart share one object, so GameStart.Start can find AdmobAdsI
		// with GetComponent.
		GameObject ads = Add ("Ads");
		ads.AddComponent<Ads> ();
		ads.AddComponent<AdmobAdsI> ();
		ads.AddComponent<UnityAds> ();
		ads.AddComponent<ChartboostAds> ();
		ads.AddComponent<GameStart> ();

		AttributeUI attribute = Add ("Attribute").AddComponent<AttributeUI> ();
		attribute.attributeObj = Add ("AttributePanel");
		attribute.cmode = Label ("CMode");
		attribute.zmode = Label ("ZMode");
		attribute.emode = Label ("EMode");
		attribute.level = Label ("Level");
		attribute.defense = Add ("Defense").AddComponent<UISlider> ();
		// The upgrade and back buttons share AttributeBtnResponse as their handler.
		upgradeButton = Button ("UpgradeDefense", attribute.AttributeBtnResponse);
		backButton = Button ("Back", attribute.AttributeBtnResponse);
		Add ("Upgrade").AddComponent<UpgradeUI> ().upgradeObj = Add ("UpgradePanel");

		NewPGiftUI gift = Add ("NewPGift").AddComponent<NewPGiftUI> ();
		gift.newpGiftUI = Add ("NewPGiftWindow");
		// The scale tween sits on the gift window itself, the object the gift shows and hides.
		gift.newpGiftScale = gift.newpGiftUI.AddComponent<TweenScale> ();
		gift.libaoObj = Add ("GiftIcon");
		getButton = Button ("Get", gift.NewPGiftBtnResponse);
		// This button has the same name, Close, as the pop-up's close button, so BtnClick.btnname
		// holds the same value for both.
		giftCloseButton = Button ("Close", gift.NewPGiftBtnResponse);

		PopUp popUp = Add ("PopUp").AddComponent<PopUp> ();
		popUp.popUpObj = Add ("PopUpWindow");
		game1Button = Button ("Game1", popUp.OnClick);
		game2Button = Button ("Game2", popUp.OnClick);
		popUpCloseButton = Button ("Close", popUp.OnClick);

		Add ("Store").AddComponent<StoreFps1> ().coinsLabel = Label ("StoreCoins");
		Add ("Menu").AddComponent<CommonUI> ().coinsLabel = Label ("MenuCoins");
		Add ("HUD").AddComponent<PlayUI> ().coinsLabel = Label ("HudCoins");
		Add ("Message").AddComponent<ShowMessage> ().msgLabel = Label ("MessageText");

		GameObject gamePlay = Add ("GamePlay");
		GamePlayR res = gamePlay.AddComponent<GamePlayR> ();
		// Only the fire effect is a component on a listed object. The other four are bare objects
		// outside objects, used as originals to clone, so they receive no messages.
		res.fireEffect = Add ("FireEffect").AddComponent<ParticleSystem> ();
		res.hitWallEffect = new GameObject ("HitWallEffect");
		res.zombieDieExplosion = new GameObject ("ZombieDieExplosion");
		res.bloodOutEffectGreen = new GameObject ("BloodGreen");
		res.bloodOutEffectRed = new GameObject ("BloodRed");
		effects = gamePlay.AddComponent<EffectsManagerR> ();
		firePoint = Add ("FirePoint").transform;
		// Placed away from the origin, so a printed position shows that the fire effect was moved
		// to the fire point.
		firePoint.position = new Vector3 (0, 1, 2);

		weaponEffects = Add ("WeaponEffects").AddComponent<WeaponEffects> ();
		weaponEffects.weaponObj = Add ("Weapons");
		playerWeapons = weaponEffects.weaponObj.AddComponent<PlayerWeapons> ();
		// The three weapons differ only in their WeaponBehavior settings: the pistol is
		// semi-automatic, the shotgun fires 8 projectiles, and the rifle keeps the defaults of 1
		// projectile and not semi-automatic.
		playerWeapons.weaponOrder = new [] { Add ("Pistol"), Add ("Rifle"), Add ("Shotgun") };
		playerWeapons.weaponOrder [0].AddComponent<WeaponBehavior> ().semiAuto = true;
		playerWeapons.weaponOrder [1].AddComponent<WeaponBehavior> ();
		playerWeapons.weaponOrder [2].AddComponent<WeaponBehavior> ().projectileCount = 8;
		// Each array holds one clip, so the printed clip name shows which array was used.
		weaponEffects.defaultImpactSounds = new [] { new AudioClip { name = "DefaultImpact" } };
		weaponEffects.metalImpactSounds = new [] { new AudioClip { name = "MetalImpact" } };
		weaponEffects.woodImpactSounds = new [] { new AudioClip { name = "WoodImpact" } };
		weaponEffects.brickEffect = new GameObject ("BrickEffect");
		weaponEffects.metalEffect = new GameObject ("MetalEffect");
		weaponEffects.woodEffect = new GameObject ("WoodEffect");
		weaponEffects.concreteEffect = new GameObject ("ConcreteEffect");
		weaponEffects.sandEffect = new GameObject ("SandEffect");

		Camera.main = Add ("Main Camera").AddComponent<Camera> ();

		// Awake reaches every object before any Start runs, so all static instances are set before
		// a Start uses one.
		Send ("Awake");
		Send ("Start");
	}

	// One frame at the given time.
	public void Frame (float time)
	{
		// Sets the clock before Update, so Update and anything it triggers see this time.
		Time.time = time;
		Send ("Update");
	}

	// A hit on a collider of the given layer and tag, as a ray cast reports it.
	public static RaycastHit Hit (int layer, string tag = "Untagged")
	{
		// The target is not added to objects, so it gets no messages, and only its layer and tag
		// vary between calls. The fixed point (1, 0, 5) and normal facing -z make every hit land
		// in the same place.
		GameObject target = new GameObject ("Target") { layer = layer, tag = tag };
		return new RaycastHit { collider = target.AddComponent<Collider> (), point = new Vector3 (1, 0, 5), normal = new Vector3 (0, 0, -1) };
	}

	void Send (string methodName)
	{
		// SendMessage calls the named method on each component that has one and skips the
		// components that don't.
		foreach (GameObject obj in objects)
			obj.SendMessage (methodName);
	}

	GameObject Add (string name)
	{
		GameObject obj = new GameObject (name);
		// Registering here is what lets Send reach the object.
		objects.Add (obj);
		return obj;
	}

	UILabel Label (string name)
	{
		return Add (name).AddComponent<UILabel> ();
	}

	GameObject Button (string name, Action onClick)
	{
		GameObject button = Add (name);
		// BtnClick is added before UIButton, so a sent OnClick stores the object's name in
		// BtnClick.btnname before the UIButton handler runs.
		button.AddComponent<BtnClick> ();
		button.AddComponent<UIButton> ().onClick = onClick;
		return button;
	}
}
