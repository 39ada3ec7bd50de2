using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	[Fact]
	public void EnemyHitsTakeTheDamageOffHealthAndShrinkTheBar()
	{
		Start("Level 1");
		Run("wait 0.1", "touch Player Enemy");
		// the hit, then one step in contact
		Assert.Equal(20, Health);
		Assert.Contains(Engine.screen, c => c.kind == "Box" && c.rect.x == 41 && c.rect.width == 119);
		Run("wait 0.1");
		Assert.Equal(-20, Health);
	}
}
