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
		Assert.NotEqual(Vector3.forward, pickup.transform.forward);
		Play.Do("send WeaponPickup CallEventPickupAction Hand");
		Assert.Equal("Hand", pickup.transform.parent.name);
		Assert.False(pickup.activeSelf);
		Assert.Equal("FirstPersonCharacter", gun.transform.parent.name);
		Assert.False(gun.activeSelf);

		Play.Do("send MissionItem CallEventPickupAction Hand");
		Assert.NotNull(Play.Find("MissionPanel"));
		Assert.NotNull(Play.Find("LevelComplete"));

		Player_Health health = Play.Get<Player_Health>("Player");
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
		Play.Do("tap Play", "wait 0.2");
		Assert.NotNull(Play.Find("BaseCamp1(Clone)"));
		Assert.NotNull(Play.Find("BaseCamp4Newest(Clone)"));
		Assert.Equal(Play.Find("TruckStaringPosition1").transform.position, Play.Find("Truck").transform.position);
		Assert.Equal("180", Play.Get<Text>("TimerText").text);
		Play.Do("wait 1");
		Assert.Equal("179", Play.Get<Text>("TimerText").text);

		Play.Do("send GameManager callEventMissionCompleted", "tap NextLevel", "wait 0.1");
		Assert.Equal(2, PlayerPrefs.GetInt("MyLevel"));
		Assert.NotNull(Play.Find("BaseCamp6(Clone)"));
		Assert.Equal(Play.Find("TruckStaringPosition6").transform.position, Play.Find("Truck").transform.position);

		Play.Do("wait 179.8");
		Assert.Null(Play.Find("GameOverPanel"));
		Play.Do("wait 0.2");
		Assert.Equal("0:0", Play.Get<Text>("TimerText").text);
		Assert.NotNull(Play.Find("GameOverPanel"));
		Play.Do("wait 1");
		Assert.Equal(1, Play.Saw("ads: show failure interstitial"));
	}
}
