/*
 * Plays the battle scene through input commands and checks how weapons behave. It covers head and
 * body hits on troops, a tank that survives one weapon and falls to another, the order
 * ChangeWeapon steps through, the weapon each post remembers, and zoom. Each test starts from
 * Play.Load(1), which clears stored prefs and the kill count.
 */
using UnityEngine;
using Xunit;

public class WeaponTests
{
	// Turns the player so that the camera looks at the object at path.
	static void Aim(string path)
	{
		// The direction runs from the FirstPersonCharacter, which is the camera in the zoom check,
		// to the target, and it is applied to Player.
		Vector3 eye = Play.Find("FirstPersonCharacter").transform.position;
		Play.Find("Player").transform.rotation = Quaternion.LookRotation(Play.Find(path).transform.position - eye);
	}

	/// <summary>
	/// A full press and release counts as one shot, and the trailing wait lets the hit land before
	/// the caller checks tags.
	/// </summary>
	static void Shot() => Play.Do("press Shoot", "release Shoot", "wait 1");

	[Fact]
	public void ShotsKillByZoneAndRocketsKillTheTank()
	{
		Play.Load(1);
		Play.Do("wait 5");
		Aim("Marine_Troop_rifle/EnemyHead");
		Shot();
		// A head hit kills at once: the tag goes from Wave1 to Wave1Killed and the kill count
		// reaches 1.
		Assert.Equal("Wave1Killed", Play.Find("Marine_Troop_rifle").tag);
		Assert.Equal(1, WaveController.TotalSoildersKilled);

		Aim("Marine_Troop_gun/EnemyBody");
		Shot();
		// A body hit needs two shots, because after the first one the troop still carries Wave1.
		Assert.Equal("Wave1", Play.Find("Marine_Troop_gun").tag);
		Shot();
		Assert.Equal("Wave1Killed", Play.Find("Marine_Troop_gun").tag);

		// Post2 starts with the pistol, which leaves the tank standing. ChangeWeapon then gives
		// the rocket launcher, whose shot kills the tank and adds TankFire, so the count of 3 is
		// two troops plus the tank.
		Play.Do("tap Post2");
		Aim("Tank");
		Shot();
		Assert.Equal("Wave1", Play.Find("Tank").tag);
		Play.Do("tap ChangeWeapon");
		Shot();
		Assert.Equal("Wave1Killed", Play.Find("Tank").tag);
		Assert.NotNull(Play.Find("Tank/TankFire"));
		Assert.Equal(3, WaveController.TotalSoildersKilled);
	}

	[Fact]
	public void ChangeWeaponStepsBackEachPostKeepsItsWeaponAndZoomToggles()
	{
		Play.Load(1);
		Assert.NotNull(Play.Find("WeaponHolder/Pistol"));
		Assert.Null(Play.Find("WeaponHolder/M_16"));
		// Starting from the pistol, ChangeWeapon gives the rocket launcher and then the M_16.
		Play.Do("tap ChangeWeapon");
		Assert.NotNull(Play.Find("WeaponHolder/RocketLauncher"));
		Play.Do("tap ChangeWeapon");
		Assert.NotNull(Play.Find("WeaponHolder/M_16"));
		// While M_14 reports reloading, ChangeWeapon keeps the M_16. The flag is then cleared so
		// later taps work again.
		Play.Get<weapon>("M_14").isReloading = true;
		Play.Do("tap ChangeWeapon");
		Assert.NotNull(Play.Find("WeaponHolder/M_16"));
		Play.Get<weapon>("M_14").isReloading = false;

		// Each post keeps its own weapon: Post1 still holds the M_16, and Post2's change to the
		// rocket launcher survives a trip to Post1.
		Play.Do("tap Post2");
		Assert.NotNull(Play.Find("WeaponHolder/Pistol"));
		Play.Do("tap ChangeWeapon", "tap Post1");
		Assert.NotNull(Play.Find("WeaponHolder/M_16"));
		Play.Do("tap Post2");
		Assert.NotNull(Play.Find("WeaponHolder/RocketLauncher"));

		Camera camera = Play.Get<Camera>("FirstPersonCharacter");
		// Zoom toggles the field of view between 30 and 60, and changing post while zoomed in
		// brings it back to 60.
		Play.Do("tap Zoom");
		Assert.Equal(30f, camera.fieldOfView);
		Play.Do("tap Zoom");
		Assert.Equal(60f, camera.fieldOfView);
		Play.Do("tap Zoom", "tap Post3");
		Assert.Equal(60f, camera.fieldOfView);
	}
}
