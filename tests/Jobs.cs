using System.Linq;
using UnityEngine;
using Xunit;
using static Play;
using static UnityEngine.GameObject;

// The stand-in's state is static, so the jobs share one class.
public class Jobs {
	control control;

	public Jobs () {
		live.Clear();
		Scene();
		Run(1);
		control = Find("Player").GetComponent<control>();
	}

	[Fact]
	public void JumpOnlyWhenJumpClear () {
		Input.taps.Add("Jump");
		Run(1);
		Assert.Equal(0, control.rigidbody2D.velocity.y);
		control.jumpClear = true;
		Input.taps.Add("Jump");
		Run(1);
		Assert.Equal(500 / 60f, control.rigidbody2D.velocity.y, 4);
		Assert.False(control.jumpClear);
		Assert.True(control.animation.isPlaying);
	}

	[Fact]
	public void WalkByAxisAndFallFaster () {
		Input.axes["Horizontal"] = -0.5f;
		control.rigidbody2D.velocity = new Vector2(0, -1);
		Run(2);
		Input.axes.Clear();
		Assert.Equal(-0.2f, control.transform.localPosition.x, 4);
		Assert.Equal(-2, control.rigidbody2D.velocity.y, 4);
	}

	[Fact]
	public void LandingClearsJump () {
		// Make appends, but Find returns the first live match, so Button, RotatingPlatform and
		// TimedBlock are hit with the scene's own objects.
		foreach (var name in new[] { "Platform", "RotatingPlatform", "TreadMill2", "OldBridge", "Button", "Container", "Ramp1", "degirmen", "TimedBlock" }) {
			Make(name);
			control.jumpClear = false;
			control.jumpTimer = 1;
			Hit("Player", name);
			Assert.Equal(name == "Platform", control.jumpClear);
			control.jumpTimer = 1.1f;
			Hit("Player", name);
			Assert.True(control.jumpClear);
			Assert.Equal(name == "Platform" ? 1.1f : 0, control.jumpTimer);
		}
	}

	[Fact]
	public void BlockBreaksAfterAttacksAndContact () {
		var block = Find("Block").GetComponent<BreakableBlock>();
		for (int health = 2; health > 0; health--) {
			Touch("Block", true);
			Assert.Equal(health, block.blockHealth);
			Assert.Same(block.blockSprites[health - 1], block.GetComponent<SpriteRenderer>().sprite);
		}
		for (int i = 0; i < 100; i++)
			Touch("Block");
		Touch("Block", true);
		Assert.NotNull(Find("Block"));
		for (int i = 0; i < 6; i++)
			Touch("Block");
		Touch("Block", true);
		Assert.Null(Find("Block"));
		Assert.Equal(block.transform.position, Find("Shatter(Clone)").transform.position);
	}

	[Fact]
	public void TimedBlockBreaksAndItsDebrisGoes () {
		Touch("TimedBlock");
		// Counting Touch's frame, the block is still there after 116 frames and gone after 126,
		// which brackets the 120 frames of two seconds.
		Run(115);
		Assert.NotNull(Find("TimedBlock"));
		Run(10);
		Assert.Null(Find("TimedBlock"));
		var shatter = Find("Shatter(Clone)");
		// The debris is still there 170 frames later and gone 180 frames later.
		Run(170);
		Assert.Contains(shatter, live);
		Run(10);
		Assert.DoesNotContain(shatter, live);
	}

	[Fact]
	public void ButtonSinksAndOpensTrapDoorOnce () {
		Hit("Button", "Crate");
		Run(60);
		Assert.NotNull(Find("Lock"));
		Run(60);
		Assert.Null(Find("Lock"));
		Hit("Button", "Crate");
		Run(60);
		// Counts by name, since Find would stop at the first Plank.
		Assert.Equal(4, live.Count(g => g.name == "Plank"));
	}

	[Fact]
	public void CrateGoesBackToItsStart () {
		var crate = Find("Crate").transform;
		crate.position = new Vector3(2, 3, 0);
		Run(1);
		Assert.Equal(new Vector3(8, 0, 0), crate.position);
	}

	[Fact]
	public void SplashPlaysOnFirstEntryOnly () {
		var sound = Find("Water").GetComponent<AudioSource>();
		Hit("Water", "Player", "OnTriggerEnter2D");
		Assert.True(sound.isPlaying);
		sound.isPlaying = false;
		Hit("Water", "Player", "OnTriggerEnter2D");
		Assert.False(sound.isPlaying);
	}

	[Fact]
	public void SplashLoadsScene () {
		live.Clear();
		new GameObject("Splash").AddComponent<SwitchToGame>();
		// 324 frames is 5.4 s. The level name must change within the next 10 frames, and LoadLevel
		// empties the live list at the end of that frame.
		Run(324);
		Assert.NotEqual("scene", Application.loadedLevelName);
		Run(10);
		Assert.Equal("scene", Application.loadedLevelName);
		Assert.Empty(live);
	}
}
