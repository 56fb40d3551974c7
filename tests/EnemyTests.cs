/*
 * Checks the battle scene's enemies (scene 1) end to end. Each fact loads the scene with Play.Load
 * and drives it with Play.Do command strings, such as "wait" for seconds of play or "send" for a
 * message to an object by path. It then reads back health bars as fractions (Play.Bar), objects
 * (Play.Find), components (Play.Get) and counts of printed lines (Play.Saw). A kill is read from
 * the tag changing from "Wave1" to "Wave1Killed" and from WaveController.TotalSoildersKilled.
 */
using UnityEngine;
using Xunit;

public class EnemyTests
{
	[Fact]
	public void TankDrivesUpFiresAtItsPostAndOnlyARocketKillsIt()
	{
		Play.Load(1);
		Play.Do("wait 3.4");
		Assert.Equal(1f, Play.Bar("Post2Bar"));
		// At 3.4 s the tank has not fired yet. By 3.6 s it stands at about z 35, and one shot has
		// taken 0.003 off Post2's bar.
		Play.Do("wait 0.2");
		Assert.InRange(Play.Find("Tank").transform.position.z, 34.5f, 35.5f);
		Assert.Equal(0.997f, Play.Bar("Post2Bar"), 4);
		Assert.Equal(1, Play.Saw("play tank shot"));
		// One more shot lands within the next 3.2 s, bringing the bar to 0.994.
		Play.Do("wait 3.2");
		Assert.Equal(0.994f, Play.Bar("Post2Bar"), 4);

		// After a body hit and two rockets, the kill count is 1, not 2. The bar still reads 0.994
		// four seconds later, so the dead tank fires no more.
		Play.Do("send Tank/EnemyBody GetDamage", "send Tank GetDamageByRocket", "send Tank GetDamageByRocket", "wait 4");
		Assert.Equal("Wave1Killed", Play.Find("Tank").tag);
		Assert.Equal(1, WaveController.TotalSoildersKilled);
		Assert.NotNull(Play.Find("Tank/TankFire"));
		Assert.Equal(0.994f, Play.Bar("Post2Bar"), 4);
	}

	[Fact]
	public void SoldiersRunUpHitTheirTargetsAgainAndAnEmptyBarEndsTheGameOnce()
	{
		Play.Load(1);
		Play.Do("wait 3.5");
		Assert.Equal(1f, Play.Bar("Post1Bar"));
		bool flashed = false;
		// Fifteen frames of 0.034 s cover about 0.5 s. The gun light only has to appear in one of
		// them and must be gone after the last.
		for (int frame = 0; frame < 15; frame++)
		{
			Play.Do("wait 0.034");
			flashed |= Play.Find("Marine_Troop_rifle/GunLight") != null;
		}
		Assert.True(flashed);
		Assert.Null(Play.Find("Marine_Troop_rifle/GunLight"));
		Assert.True(Play.Get<Animation>("Marine_Troop_rifle").IsPlaying("Fire_standing"));
		Assert.InRange(Play.Find("Marine_Troop_rifle").transform.position.z, 22.5f, 23.5f);
		Assert.Equal(0.997f, Play.Bar("Post1Bar"), 4);
		Assert.Equal(0.998f, Play.Bar("Post3Bar"), 4);
		Assert.Equal(0.995f, Play.Bar("TruckBar"), 4);
		Assert.Equal(1, Play.Saw("play Marine_Troop_rifle shot 2"));
		Assert.Equal(1, Play.Saw("play Marine_Troop_gun shot 1"));
		// The rocket soldier's shot is a spawned Rocket(Clone) whose velocity points up and toward
		// negative z.
		Vector3 push = Play.Find("Rocket(Clone)").GetComponent<Rigidbody>().velocity;
		Assert.True(push.y > 0f && push.z < 0f);
		Play.Do("wait 0.4");
		Assert.NotNull(Play.Find("Post1Blink/Icon"));
		// About 2 s later the rifle has hit Post1 again, and its bar drops from 0.997 to 0.994.
		Play.Do("wait 2");
		Assert.Equal(0.994f, Play.Bar("Post1Bar"), 4);

		// Two bars are emptied, yet the gate-closing sound and the interstitial each come only
		// once, and time runs at half speed.
		Play.Do("send GamePlay Player3Damaged 100.0", "send GamePlay Player1Damaged 100.0", "wait 1");
		Assert.NotNull(Play.Find("GameOverPanel"));
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Equal(1, Play.Saw("play gate closing"));
		Assert.Equal(1, Play.Saw("ads: show admob interstitial"));
	}

	[Fact]
	public void DamageGoesByTheSoldiersAndTheTargetsNamesAndAnUnlistedPairDealsNone()
	{
		Play.Load(1);
		// Retargets all three soldiers. The rifle's and the gun's new pairs deal damage (Post4 at
		// 0.997, truck at 0.999). The rocket soldier aimed at Truck rather than TargetTruck spawns
		// no rocket, and Post1 stays full.
		Play.Get<EnemyController>("Marine_Troop_rifle").targetToLookAt = Play.Find("Player4Position");
		Play.Get<EnemyController>("Marine_Troop_gun").targetToLookAt = Play.Find("TargetTruck");
		Play.Get<EnemyController>("Marine_Troop_RocketGun").targetToLookAt = Play.Find("Truck");
		Play.Do("wait 4");
		Assert.Equal(0.997f, Play.Bar("Post4Bar"), 4);
		Assert.Equal(0.999f, Play.Bar("TruckBar"), 4);
		Assert.Equal(1f, Play.Bar("Post1Bar"));
		Assert.Null(Play.Find("Rocket(Clone)"));
	}

	[Fact]
	public void LegsTakeThreeHitsAKillCountsOnceAndARocketOnAnyZoneKills()
	{
		Play.Load(1);
		// Two leg hits leave the soldier alive, its tag still Wave1, and the third hit kills it.
		Play.Do("send Marine_Troop_gun/EnemyLegsAndSolders GetDamage", "send Marine_Troop_gun/EnemyLegsAndSolders GetDamage");
		Assert.Equal("Wave1", Play.Find("Marine_Troop_gun").tag);
		Play.Do("send Marine_Troop_gun/EnemyLegsAndSolders GetDamage");
		// Position at death, compared later to show that the body stays where it fell.
		Vector3 fell = Play.Find("Marine_Troop_gun").transform.position;
		// Hits after death, a head shot and a rocket, neither count another kill nor replay the
		// kill sound.
		Play.Do("send Marine_Troop_gun/EnemyHead GetDamage", "send Marine_Troop_gun/EnemyBody GetDamageByRocket", "wait 1");
		Assert.Equal("Wave1Killed", Play.Find("Marine_Troop_gun").tag);
		Assert.Equal(1, WaveController.TotalSoildersKilled);
		Assert.Equal(1, Play.Saw("play kill on Marine_Troop_gun"));
		Assert.True(Play.Get<Animation>("Marine_Troop_gun").IsPlaying("MG_Die_on_belt"));
		Assert.Equal(fell, Play.Find("Marine_Troop_gun").transform.position);

		// A single rocket on the legs is enough to kill, unlike plain hits.
		Play.Do("send Marine_Troop_rifle/EnemyLegsAndSolders GetDamageByRocket");
		Assert.Equal("Wave1Killed", Play.Find("Marine_Troop_rifle").tag);
		Assert.Equal(2, WaveController.TotalSoildersKilled);
	}

	[Fact]
	public void TheHelperFiresAtWaveEnemiesSearchesAgainAfterAKillAndIdlesWithNone()
	{
		Play.Load(1);
		Play.Do("wait 0.5");
		Assert.True(Play.Saw("play helper shot") > 0);
		// With the three soldiers dead, the helper turns to the tank. Assert.Equal on Vector3 goes
		// through the stub's ==, so the two directions need only agree within 1e-5.
		Play.Do("send Marine_Troop_gun/EnemyHead GetDamage", "send Marine_Troop_rifle/EnemyHead GetDamage", "send Marine_Troop_RocketGun/EnemyHead GetDamage", "wait 0.1");
		Transform helper = Play.Find("HelperSoldier").transform;
		Assert.Equal((Play.Find("Tank").transform.position - helper.position).normalized, helper.forward);
		Play.Do("send Tank GetDamageByRocket", "wait 1");
		// The helper's shot count after the tank dies must not grow over the next 2 s.
		int shots = Play.Saw("play helper shot");
		Play.Do("wait 2");
		Assert.Equal(shots, Play.Saw("play helper shot"));
		Assert.True(Play.Get<Animation>("HelperSoldier").IsPlaying("MR_IDLE"));
	}

	[Fact]
	public void GroundEnemiesFollowTheTruckOrHeadForTheCampAndAreRemovedOnArrival()
	{
		Play.Level(1);
		Play.Find("BoxTerminate").transform.position = new Vector3(100, 0, 100);
		Play.Do("wait 1");
		// After 1 s the ground enemy is between z 56 and 57, and the camp enemy lines up in x with
		// the spawned camp. After 16 s more, both are gone.
		Assert.InRange(Play.Find("GroundEnemy").transform.position.z, 56f, 57f);
		Assert.Equal(Play.Find("BaseCamp1(Clone)").transform.position.x, Play.Find("CampEnemy").transform.position.x);
		Play.Do("wait 16");
		Assert.Null(Play.Find("GroundEnemy"));
		Assert.Null(Play.Find("CampEnemy"));
	}
}
