/*
 * Drives scenes through Play commands and through messages sent by name to objects, and checks the
 * world around the shooting. It covers pickups, the mission item, the survival kit, how each
 * stored MyLevel sets up the scene, the countdown, and effects triggered by time or key. Only the
 * countdown test enters through scene 0 and tap Play; the others load scene 1 directly. Play.Level
 * stores MyLevel before loading without clearing it, so the scene is built for that level.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests
{
	[Fact]
	public void PickupsMoveUnderTheHandCompleteTheMissionAndTheKitHeals()
	{
		Play.Load(1);
		GameObject pickup = Play.Find("WeaponPickup");
		GameObject gun = pickup.GetComponent<Item_Pickup>().weapon;
		// Checked beforehand so that the pickup is known not to start facing world forward.
		Assert.NotEqual(Vector3.forward, pickup.transform.forward);
		// A pickup is moved under Hand and hidden, and its weapon is moved under
		// FirstPersonCharacter, also inactive.
		Play.Do("send WeaponPickup CallEventPickupAction Hand");
		Assert.Equal("Hand", pickup.transform.parent.name);
		Assert.False(pickup.activeSelf);
		Assert.Equal("FirstPersonCharacter", gun.transform.parent.name);
		Assert.False(gun.activeSelf);

		// Picking up MissionItem alone shows both the mission panel and the level-complete screen.
		Play.Do("send MissionItem CallEventPickupAction Hand");
		Assert.NotNull(Play.Find("MissionPanel"));
		Assert.NotNull(Play.Find("LevelComplete"));

		Player_Health health = Play.Get<Player_Health>("Player");
		// After a 0.3 deduction, the kit followed by key U brings health back to 1 and sets the
		// ammo text to 20. After a further 0.6 deduction, U leaves health at 0.6 and AmmuCanvas is
		// gone. Health is compared to four decimal places.
		Play.Do("send Player CallEventPlayerHealthDeduction 0.3", "send SurvivalKit CallEventPickupAction Hand", "key U");
		Assert.Equal(1f, health.playerHealth, 4);
		Assert.Equal("20", Play.Get<Text>("AmmuText").text);
		Play.Do("send Player CallEventPlayerHealthDeduction 0.6", "key U");
		Assert.Equal(0.6f, health.playerHealth, 4);
		Assert.Null(Play.Find("AmmuCanvas"));
	}

	[Fact]
	public void AFirstPlaySetsUpLevelOneNextLevelMovesOnAndTheCountdownFailsOnce()
	{
		Play.Load(0);
		// With no stored level, Play builds level one: BaseCamp1, BaseCamp4Newest and truck start
		// 1, which matches the first row of the level table. One second of waiting moves the timer
		// from 180 to 179.
		Play.Do("tap Play", "wait 0.2");
		Assert.NotNull(Play.Find("BaseCamp1(Clone)"));
		Assert.NotNull(Play.Find("BaseCamp4Newest(Clone)"));
		Assert.Equal(Play.Find("TruckStaringPosition1").transform.position, Play.Find("Truck").transform.position);
		Assert.Equal("180", Play.Get<Text>("TimerText").text);
		Play.Do("wait 1");
		Assert.Equal("179", Play.Get<Text>("TimerText").text);

		// NextLevel stores MyLevel 2 and rebuilds the scene from the table's second row.
		Play.Do("send GameManager callEventMissionCompleted", "tap NextLevel", "wait 0.1");
		Assert.Equal(2, PlayerPrefs.GetInt("MyLevel"));
		Assert.NotNull(Play.Find("BaseCamp6(Clone)"));
		Assert.Equal(Play.Find("TruckStaringPosition6").transform.position, Play.Find("Truck").transform.position);

		// Counting the 0.1 already waited, 179.9 seconds in total has not failed yet, while 180.1
		// shows 0:0 and GameOverPanel. One more second still logs the failure interstitial exactly
		// once.
		Play.Do("wait 179.8");
		Assert.Null(Play.Find("GameOverPanel"));
		Play.Do("wait 0.2");
		Assert.Equal("0:0", Play.Get<Text>("TimerText").text);
		Assert.NotNull(Play.Find("GameOverPanel"));
		Play.Do("wait 1");
		Assert.Equal(1, Play.Saw("ads: show failure interstitial"));
	}

	[Fact]
	public void EachLevelPlacesItsCampsTruckAndGroupAndAnUnknownOneNone()
	{
		(string campA, string campB, int start, string group)[] levels =
		{
			("BaseCamp1", "BaseCamp4Newest", 1, null), ("BaseCamp6", "BaseCamp4Newest", 6, null),
			("BaseCamp2", "BaseCamp5Newest", 2, null), ("BaseCamp3", "BaseCamp4Newest", 3, "Enemy4"),
			("BaseCamp4", "BaseCamp6New", 4, "Enemy5"), ("BaseCamp5", "BaseCamp3New", 5, "Enemy6"),
			("BaseCamp2New", "BaseCamp1New", 2, null), ("BaseCamp3Newest", "BaseCamp6Newest", 3, "Enemy8"),
			("BaseCamp5New", "BaseCamp2Newest", 5, "Enemy9"), ("BaseCamp1Newest", "BaseCamp4New", 1, "Enemy10"),
		};
		// Row level-1 holds the two camps, the truck start marker and any enemy group. Levels with
		// a group show one active child of Enemies, level 10 shows two, and the rest show none.
		for (int level = 1; level <= 10; level++)
		{
			(string campA, string campB, int start, string group) = levels[level - 1];
			Play.Level(level);
			Assert.Equal(2, GameObject.FindGameObjectsWithTag("camp").Length);
			Assert.NotNull(Play.Find(campA + "(Clone)"));
			Assert.NotNull(Play.Find(campB + "(Clone)"));
			Assert.Equal(Play.Find("TruckStaringPosition" + start).transform.position, Play.Find("Truck").transform.position);
			int shown = 0;
			foreach (Transform enemies in Play.Find("Enemies").transform) shown += enemies.gameObject.activeSelf ? 1 : 0;
			Assert.Equal(group == null ? 0 : level == 10 ? 2 : 1, shown);
			if (group != null) Assert.NotNull(Play.Find(group));
		}
		// The loop ends on level 10, so Enemy10_1 is found in that scene.
		Assert.NotNull(Play.Find("Enemy10_1"));

		// Level 11 lies past the table, so no camp is placed and the truck stays at (0, 0, -30).
		Play.Level(11);
		Assert.Empty(GameObject.FindGameObjectsWithTag("camp"));
		Assert.Equal(new Vector3(0, 0, -30), Play.Find("Truck").transform.position);

		// Setting L8 on the shared WholeGameManager while on level 4 does not bring up Enemy8.
		Play.Level(4);
		WholeGameManager.ins.L8 = true;
		Play.Do("wait 0.1");
		Assert.NotNull(Play.Find("Enemy4"));
		Assert.Null(Play.Find("Enemy8"));
	}

	[Fact]
	public void ExplosionsPushAndVanishWallsSwapLightsAndTimedObjectsEndAndReloadEventsMoveTheGun()
	{
		Play.Load(1);
		// FireLight starts at range 15 and the smoke plays once on load. The light is off after
		// 0.5, and Smoke is gone after 3.5 in total.
		Light light = Play.Get<Light>("FireLight");
		Assert.Equal(15f, light.range);
		Assert.Equal(1, Play.Saw("play smoke on Smoke"));
		Play.Do("wait 0.5");
		Assert.Equal(0f, light.range);
		Play.Do("wait 3");
		Assert.Null(Play.Find("Smoke"));

		GameObject blast = Play.Find("Explosions");
		// Key Q pushes Crate towards +x. The == check uses Unity's equality, which treats a
		// destroyed explosion1 as null.
		Play.Do("key Q", "wait 0.1");
		Assert.True(Play.Get<Rigidbody>("Crate").velocity.x > 0f);
		Play.Do("wait 0.3");
		Assert.True(blast.GetComponent<ExplosionControl>().explosion1 == null);
		// Together, keys W and E remove Wall1, keep Wall2 and show Explosion2.
		Play.Do("key W", "key E");
		Assert.NotNull(Play.Find("Wall2"));
		Assert.Null(Play.Find("Wall1"));
		Assert.NotNull(Play.Find("Explosion2"));

		// The first pair of messages moves GunHolder under Thumb and hides Magazine, and the
		// second pair moves it back under Gun and shows Magazine again.
		Play.Do("send M_14 CorrectionSetParent", "send M_14 DisableMagazine");
		Assert.Equal("Thumb", Play.Find("GunHolder").transform.parent.name);
		Assert.Null(Play.Find("Magazine"));
		Play.Do("send M_14 CorrectionSetChild", "send M_14 EnableMagazine");
		Assert.Equal("Gun", Play.Find("GunHolder").transform.parent.name);
		Assert.NotNull(Play.Find("Magazine"));
	}
}
