using UnityEngine;
using Xunit;

public class EnemyTests
{
	[Fact]
	public void TankDrivesUpFiresAtItsPostAndOnlyARocketKillsIt()
	{
		Play.Load(1);
		Play.Do("wait 3.4");
		Assert.Equal(1f, Play.Get<UISlider>("Post2Bar").sliderValue);
		Play.Do("wait 0.2");
		Assert.InRange(Play.Find("Tank").transform.position.z, 34.5f, 35.5f);
		Assert.Equal(0.997f, Play.Get<UISlider>("Post2Bar").sliderValue, 4);
		Assert.Equal(1, Play.Saw("play tank shot"));
		Play.Do("wait 3.2");
		Assert.Equal(0.994f, Play.Get<UISlider>("Post2Bar").sliderValue, 4);

		Play.Do("send Tank/EnemyBody GetDamage", "send Tank GetDamageByRocket", "send Tank GetDamageByRocket", "wait 4");
		Assert.Equal("Wave1Killed", Play.Find("Tank").tag);
		Assert.Equal(1, WaveController.TotalSoildersKilled);
		Assert.NotNull(Play.Find("Tank/TankFire"));
		Assert.Equal(0.994f, Play.Get<UISlider>("Post2Bar").sliderValue, 4);
	}
}
