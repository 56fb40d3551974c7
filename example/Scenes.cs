using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

/// <summary>
/// The host's part: the game's two scenes built in code from the real scripts, wired as the scene
/// files would wire them. Art is a blank placeholder: an empty object, a named clip.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// The order of these calls fixes the indexes, and Program loads index 0, so the menu comes
		// first.
		Engine.AddScene("Menu", Menu);
		Engine.AddScene("Battle", Battle);
	}

	static void Menu()
	{
		GameObject menu = Obj("MainMenu");
		MainMenuController main = menu.AddComponent<MainMenuController>();
		main.playButton = Obj("Play", menu);
		main.moreGamesButton = Obj("MoreGames", menu);
		main.progressBar = Obj("ProgressBar", menu).AddComponent<UISlider>();
		Settings(menu);
		GameObject mute = Obj("Mute", menu);
		// The mark is built inactive under Mute, so Find and messages cannot reach it until
		// something activates it.
		mute.AddComponent<sound>().mute = Obj("MuteMark", mute, active: false);
	}

	// The sound settings with their four buttons, in the menu and on the pause panel.
	static void Settings(GameObject parent)
	{
		GameObject settings = Obj("Settings", parent);
		// Each call gives its Settings object its own looping source with the same clip; nothing
		// here calls Play on it.
		AudioSource music = settings.AddComponent<AudioSource>();
		music.clip = new AudioClip("menu music");
		music.loop = true;
		PlaySound play = settings.AddComponent<PlaySound>();
		play.soundOnButton = Obj("SoundOn", settings);
		play.soundOffButton = Obj("SoundOff", settings);
		play.BGMusicOn = Obj("MusicOn", settings);
		play.BGMusicOff = Obj("MusicOff", settings);
	}

	static void Battle()
	{
		// Four root markers spaced 20 apart on x: i = 2 gives "Player3Position" at (40, 0, 0).
		GameObject[] posts = Enumerable.Range(0, 4).Select(i => Obj("Player" + (i + 1) + "Position", null, 20 * i)).ToArray();

		GameObject player = Obj("Player", tag: "Player");
		// A collider left at its default radius of 0.5.
		player.AddComponent<Collider>();
		FirstPersonController fps = player.AddComponent<FirstPersonController>();
		player.AddComponent<Player_Master>();
		Player_Health health = player.AddComponent<Player_Health>();
		// The eye sits 1.7 above the player and is tagged MainCamera with a Camera, so Camera.main
		// returns it and weapon.Fire casts its ray from here.
		GameObject eye = Obj("FirstPersonCharacter", player, 0, 1.7f, 0, "MainCamera");
		eye.AddComponent<Camera>();
		// The three weapons below are children of this holder, so each one finds WeaponSwitching
		// on its parent; M_14 hangs from the eye instead and never fires.
		GameObject holder = Obj("WeaponHolder", eye, tag: "WeaponManager");
		holder.AddComponent<WeaponSwitching>();
		// Pistol resets its countdown to 0.5 s after each shot; at 1/30 s frames that is a shot
		// about every 15 frames while Shoot is held.
		Obj("Pistol", holder).AddComponent<weapon>().fireRate = 0.5f;
		Obj("M_16", holder).AddComponent<weapon>().fireRate = 0.1f;
		weapon launcher = Obj("RocketLauncher", holder).AddComponent<weapon>();
		launcher.fireRate = 1f;
		launcher.isRocketLauncher = true;
		GameObject m14 = Obj("M_14", eye);
		m14.AddComponent<weapon>();
		// The reload parts nest in a chain: Gun holds GunHolder, which holds Magazine; Thumb is a
		// sibling of Gun.
		ReloadAnimationCorrection reload = m14.AddComponent<ReloadAnimationCorrection>();
		reload.Thumb = Obj("Thumb", m14);
		reload.Gun = Obj("Gun", m14);
		reload.GunHolder = Obj("GunHolder", reload.Gun);
		reload.GunMagazine = Obj("Magazine", reload.GunHolder);
		Obj("Hand", eye);

		GameObject hud = Obj("HUD");
		hud.AddComponent<exit>();
		GameObject pause = Obj("PausePanel", hud);
		Settings(pause);
		// The one inactive GameOverPanel is shared: Player_Health, GamePlayController and
		// WholeGameManager's two failed-panel fields all point to it.
		GameObject lose = Obj("GameOverPanel", hud, active: false);
		health.healthText = Label("HealthText", hud, "");
		health.HealthBar = Obj("HealthBar", hud).AddComponent<Image>();
		health.missionFailedCanvas = lose;

		GameObject manager = Obj("GameManager");
		manager.AddComponent<GameManager_Master>();
		manager.AddComponent<GameManger_RestartMission>();
		manager.AddComponent<GameManager_GoToMenuScene>();
		GameManager_MissionComplete complete = manager.AddComponent<GameManager_MissionComplete>();
		// Both panels start inactive under HUD; LevelComplete later also carries the next-level
		// and level-up menu buttons.
		complete.panelMission = Obj("MissionPanel", hud, active: false);
		complete.panelComplete = Obj("LevelComplete", hud, active: false);
		manager.AddComponent<GameManager_TogglePaused>();
		// The toggle holds the same FirstPersonController that was added to Player.
		manager.AddComponent<GameManager_PlayerToggle>().fpsController = fps;

		GameObject play = Obj("GamePlay", tag: "GamePlayController");
		play.AddComponent<AudioSource>();
		GamePlayController g = play.AddComponent<GamePlayController>();
		g.playerControlObject = player;
		g.playerPositions = posts;
		g.pauseButton = Obj("Pause", hud);
		g.shootButton = Obj("Shoot", hud);
		g.zoomButton = Obj("Zoom", hud);
		g.changeWeaponButton = Obj("ChangeWeapon", hud);
		g.ImageCaptureButton = Obj("Screenshot", hud);
		// Post1 to Post4 are built in order and handed out by index to the four player-button
		// fields.
		GameObject[] postButtons = Enumerable.Range(1, 4).Select(n => Obj("Post" + n, hud)).ToArray();
		g.player1Button = postButtons[0];
		g.player2Button = postButtons[1];
		g.player3Button = postButtons[2];
		g.player4Button = postButtons[3];
		g.selectedPlayerSprites = Enumerable.Range(1, 4).Select(n => Obj("Post" + n + "Selected", hud)).ToArray();
		// The index order matters: 0 to 3 are the four posts and 4 is the truck, matching the
		// blink list that follows.
		UISlider[] bars = new[] { "Post1Bar", "Post2Bar", "Post3Bar", "Post4Bar", "TruckBar" }.Select(n => Obj(n, hud).AddComponent<UISlider>()).ToArray();
		g.player1DamageBar = bars[0];
		g.player2DamageBar = bars[1];
		g.player3DamageBar = bars[2];
		g.player4DamageBar = bars[3];
		g.TargetObjectDamageBar = bars[4];
		// Each blink object gets an Icon child through Blink, in the same post-then-truck order as
		// the bars.
		g.blinkObject = new[] { "Post1Blink", "Post2Blink", "Post3Blink", "Post4Blink", "TruckBlink" }.Select(n => Blink(n, hud)).ToArray();
		g.blinkPlayer = Blink("PlayerBlink", hud);
		g.pausePanel = pause;
		g.resumeButton = Obj("Resume", pause);
		g.replayButton = Obj("Replay", pause);
		g.mainMenuButton = Obj("MainMenu", pause);
		g.gameOverPanel = lose;
		g.retryLevelButton = Obj("Retry", lose);
		g.mainMenuFromLosePanel = Obj("MainMenuFromLose", lose);
		// These buttons sit under the inactive LevelComplete panel, so GameObject.Find and
		// SendMessage cannot reach them until that panel is activated.
		g.nextLevelButton = Obj("NextLevel", complete.panelComplete);
		g.mainMenuFromLevelUp = Obj("MainMenuFromLevelUp", complete.panelComplete);
		g.gateClosingSound = new AudioClip("gate closing");
		// The gate starts inactive under HUD; its AudioSource is added before PlayGateSound.
		g.openGateObject = Obj("Gate", hud, active: false);
		g.openGateObject.AddComponent<AudioSource>();
		PlayGateSound gate = g.openGateObject.AddComponent<PlayGateSound>();
		gate.timeToDisable = 1.5f;
		gate.gateOpenSound = new AudioClip("gate opening");
		g.ourAds = Obj("OurAds");
		g.ourAds.AddComponent<OurAdController>();
		Obj("AdmobVNTISObject").AddComponent<AdmobVNTIS>();
		Obj("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();

		GameObject music = Obj("Music");
		AudioSource musicSource = music.AddComponent<AudioSource>();
		musicSource.clip = new AudioClip("battle music");
		musicSource.loop = true;
		// A separate root music source from the two Settings ones; BgMusicSetting gets this same
		// AudioSource.
		music.AddComponent<BgMusicSetting>().audioSource = musicSource;

		// The level: truck, its six starts, the camps to place and the enemy groups.
		GameObject truck = Obj("Truck", null, 0, 0, -30);
		Obj("MTVR", truck);
		GameObject targetTruck = Obj("TargetTruck", truck);
		// Six root markers 10 apart at z -20: i = 1 gives x 0 and i = 6 gives x 50.
		for (int i = 1; i <= 6; i++) Obj("TruckStaringPosition" + i, null, 10 * (i - 1), 0, -20);
		WholeGameManager level = Obj("WholeGameManager").AddComponent<WholeGameManager>();
		level.TimerText = Label("TimerText", hud, "");
		// Both failed-panel fields get the same GameOverPanel.
		level.failedpanel = level.failedMissionCanvas = lose;
		level.Truck = truck.transform;
		int camp = 0;
		// Every public field whose name begins with BaseCamp gets its own object of that name, in
		// the order GetFields returns them, tagged "camp" and placed 10 further along negative x
		// each time: the first at (-30, 0, 20), the second at (-40, 0, 20).
		foreach (FieldInfo f in typeof(WholeGameManager).GetFields().Where(f => f.Name.StartsWith("BaseCamp")))
		{
			// Asset takes the camp out of the scene at once, so it is never found, never updated
			// and its collider never overlaps; only copies of it become live.
			GameObject c = Engine.Asset(Obj(f.Name, null, -30 - 10 * camp++, 0, 20, "camp"));
			c.AddComponent<Collider>().radius = 3f;
			f.SetValue(level, c.transform);
		}
		GameObject enemies = Obj("Enemies");
		EnemyPosition groups = enemies.AddComponent<EnemyPosition>();
		// Each public field of EnemyPosition gets an inactive child of Enemies carrying the
		// field's own name.
		foreach (FieldInfo f in typeof(EnemyPosition).GetFields()) f.SetValue(groups, Obj(f.Name, enemies, active: false));

		// The enemies: three soldiers, a tank, and two on the ground; and one helper.
		Soldier("Marine_Troop_gun", posts[2], -5, "MG_TwoHands_shooting_squat", "MG_Combat_mode_squat", "MG_Combat_run", "MG_Die_on_belt");
		// The rifle soldier faces Player1Position; the machine-gun soldier above faces
		// Player3Position.
		Soldier("Marine_Troop_rifle", posts[0], 0, "Fire_standing", "Pointing_standing", "Run", "Daying_on_belt");
		// The rocket soldier faces TargetTruck and is returned so that LaunchRocket can be added
		// to it.
		GameObject rocketMan = Soldier("Marine_Troop_RocketGun", targetTruck, 5, "MRG_Fire_standing", "MRG_Pointing_standing", "MRG_Run", "MRG_Daying_on_belt");
		LaunchRocket launch = rocketMan.AddComponent<LaunchRocket>();
		// Local to the soldier, who has no parent, so the launcher point is at (5, 1.5, 60.5) in
		// the world.
		launch.Position = Obj("Launcher", rocketMan, 0, 1.5f, 0.5f);
		launch.Rocket = Engine.Asset(Obj("Rocket"));
		launch.Rocket.AddComponent<Rigidbody>();
		launch.Rocket.AddComponent<LaunherStart>();

		GameObject tank = Obj("Tank", null, 20, 0, 70, "Wave1");
		tank.AddComponent<Collider>().radius = 2.5f;
		tank.AddComponent<AudioSource>();
		tank.AddComponent<Animation>().AddClip("Tank_Shoot", 1f);
		EnemyControllerTank t = tank.AddComponent<EnemyControllerTank>();
		t.startPosition = Obj("TankStart", null, 20, 0, 70);
		// The tank runs from z 70 to z 30 on x 20 and faces Player2Position.
		t.positionToAttack = Obj("TankAttack", null, 20, 0, 30);
		t.targetToLookAt = posts[1];
		t.timeToAttackAgain = 3f;
		t.lightOfGun = Obj("TankLight", tank, active: false);
		t.fireOnDestroy = Obj("TankFire", tank, active: false);
		t.audioClip = new AudioClip("tank shot");

		GameObject ground = Obj("GroundEnemy", null, 0, 0, 60);
		ground.AddComponent<Collider>();
		ground.AddComponent<EnemyDestination>().myNavMeshAgent = ground.AddComponent<NavMeshAgent>();
		// A bare marker at the same point as the first BaseCamp, (-30, 0, 20).
		Obj("BoxTerminate", null, -30, 0, 20);
		GameObject toCamp = Obj("CampEnemy", null, -30, 0, 60);
		toCamp.AddComponent<Collider>();
		// Like GroundEnemy, this enemy's script is handed the NavMeshAgent on its own object.
		toCamp.AddComponent<EnemyDestinationCamp>().myNavMeshAgent = toCamp.AddComponent<NavMeshAgent>();

		GameObject helper = Obj("HelperSoldier", null, 10, 0, 2);
		helper.AddComponent<AudioSource>();
		Animation helperClips = helper.AddComponent<Animation>();
		helperClips.AddClip("MR_IDLE", 1f);
		// The helper's firing clip is half the length of its idle clip.
		helperClips.AddClip("MR_Fire_squat", 0.5f);
		HelpingSoilderController h = helper.AddComponent<HelpingSoilderController>();
		h.fireClip = new AudioClip("helper shot");
		h.lightOfGun = Obj("HelperLight", helper, active: false);

		// Pickups, explosions and effects.
		GameObject pickedGun = Obj("PickupGun", null, 3, 0, 3, active: false);
		// The gun to pick up starts inactive at (3, 0, 3), the same spot as the WeaponPickup item,
		// and is tied to the eye's transform.
		pickedGun.AddComponent<OnPickupWeapon>().wParent = eye.transform;
		Item("WeaponPickup", 3).AddComponent<Item_Pickup>().weapon = pickedGun;
		Item("MissionItem", 5).AddComponent<ItemPickupNew>();
		GameObject ammo = Obj("AmmuCanvas", hud, active: false);
		ammo.AddComponent<AmmuCanvas>().AmmuText = Label("AmmuText", ammo, "50");
		// Item spreads the three pickups along x at 3, 5 and 7, all at z 3; the kit holds the
		// inactive ammo canvas, whose text starts at "50".
		Item("SurvivalKit", 7).AddComponent<SurvivalKit>().AmmuCanvas = ammo;

		GameObject effects = Obj("Explosions");
		ExplosionControl blasts = effects.AddComponent<ExplosionControl>();
		blasts.explosion1 = Explosion("Explosion1", effects, 30);
		blasts.explosion2 = Explosion("Explosion2", effects, -20);
		blasts.wall1 = Obj("Wall1", effects);
		// Wall1 starts active and Wall2 inactive.
		blasts.wall2 = Obj("Wall2", effects, active: false);
		// The crate at (32, 0, 40) is 2 from Explosion1 at (30, 0, 40), well inside its radius of
		// 10.
		Obj("Crate", null, 32, 0, 40, "CanDestroy").AddComponent<Collider>();
		GameObject fire = Obj("FireLight", effects);
		// The Light is added to the same object and handed to light_control.
		fire.AddComponent<light_control>().Light = fire.AddComponent<Light>();
		GameObject smoke = Obj("Smoke", effects);
		smoke.AddComponent<AudioSource>();
		DisableGameObjectAfterTime timed = smoke.AddComponent<DisableGameObjectAfterTime>();
		timed.timeToDisable = 3f;
		// The smoke object reuses the gateOpenSound field name for its own clip.
		timed.gateOpenSound = new AudioClip("smoke");
	}

	/// <summary>
	/// Each soldier stands at (x, 0, 60) tagged Wave1; its start marker is a separate root object
	/// at the same point and its attack marker is at (x, 0, 20). For "Marine_Troop_gun" with x -5
	/// that gives start (-5, 0, 60) and attack (-5, 0, 20).
	/// </summary>
	static GameObject Soldier(string name, GameObject target, float x, params string[] clips)
	{
		GameObject soldier = Obj(name, null, x, 0, 60, "Wave1");
		EnemyController c = soldier.AddComponent<EnemyController>();
		c.startPosition = Obj(name + "Start", null, x, 0, 60);
		c.positionToAttack = Obj(name + "Attack", null, x, 0, 20);
		c.targetToLookAt = target;
		c.timeToAttackAgain = 2f;
		// Every soldier's light is named GunLight and starts inactive, so a path lookup cannot
		// tell them apart until one is shown.
		c.lightOfGun = Obj("GunLight", soldier, 0, 1.4f, 0.5f, active: false);
		soldier.AddComponent<EnemyDamage>().killSound = new AudioClip("kill");
		soldier.AddComponent<EnemyAnimationController>().audioClips = new[] { new AudioClip(name + " shot 1"), new AudioClip(name + " shot 2") };
		Animation anim = soldier.AddComponent<Animation>();
		foreach (string clip in clips) anim.AddClip(clip, 1f);
		// Three hit zones at heights 1.7, 1 and 0.4, each tagged with its own name, with radii
		// 0.3, 0.4 and 0.4; each zone is told to pass its messages on to the soldier.
		foreach ((string zone, float y, float radius) in new[] { ("EnemyHead", 1.7f, 0.3f), ("EnemyBody", 1f, 0.4f), ("EnemyLegsAndSolders", 0.4f, 0.4f) })
		{
			GameObject part = Obj(zone, soldier, 0, y, 0, zone);
			part.AddComponent<Collider>().radius = radius;
			part.AddComponent<ApplyDamageToRoot>().targetToSendMessage = soldier;
		}
		return soldier;
	}

	static GameObject Blink(string name, GameObject parent)
	{
		GameObject blink = Obj(name, parent);
		blink.AddComponent<BlinkSprite>().thisSprite = Obj("Icon", blink);
		return blink;
	}

	static GameObject Item(string name, float x)
	{
		GameObject item = Obj(name, null, x, 0, 3);
		item.AddComponent<Item_Master>();
		item.AddComponent<RotateItem>();
		return item;
	}

	static GameObject Explosion(string name, GameObject parent, float x)
	{
		GameObject blast = Obj(name, parent, x, 0, 40, active: false);
		PhysicalExplosion physics = blast.AddComponent<PhysicalExplosion>();
		physics.Radius = 10f;
		physics.Force = 500f;
		return blast;
	}

	static Text Label(string name, GameObject parent, string text)
	{
		Text label = Obj(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// The tag is set first and the parent next; a new object sits at the origin, so SetParent
	/// keeps it there and the position set next is local to the parent. SetActive(false) then
	/// raises OnDisable, which the engine drops while a scene is still being built.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged", bool active = true)
	{
		GameObject go = new GameObject(name) { tag = tag };
		go.transform.SetParent(parent?.transform);
		go.transform.localPosition = new Vector3(x, y, z);
		go.SetActive(active);
		return go;
	}
}
