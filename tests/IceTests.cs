/*
 * Tests ice blocks spawned with the "ice" command. Each grows from scale 0.3 to 1.3 at 20/60 per
 * frame, stays at its spawn height with no tilt, and fades to about 0.7 alpha. Big Ice grows
 * faster with a larger collider. A new block switches off only the ice colliders it overlaps, and
 * paused time freezes everything.
 */
using UnityEngine;
using Xunit;
using static Play;

public class IceTests
{
	[Fact]
	public void IceGrowsStaysUprightAtItsHeightAndFades()
	{
		Fight();
		Run("ice I1 100 50", "frames 1");
		Transform ice = Obj("I1").transform;
		Assert.Equal(0.3f + 20f / 60, ice.localScale.x, 4);
		BoxCollider2D box = Obj("I1").GetComponent<BoxCollider2D>();
		Assert.Equal((0f, 30f, 20f, 60f), (box.offset.x, box.offset.y, box.size.x, box.size.y));
		ice.position = new Vector3(120, 80, 0);
		ice.rotation = Quaternion.Euler(0, 0, 40);
		Run("frames 2");
		// Height and rotation are reset each frame, but the x the test set is kept.
		Assert.Equal((120f, 50f, 0f), (ice.position.x, ice.position.y, ice.rotation.z));
		Assert.Equal(1.3f, ice.localScale.x, 4);
		Run("frames 60");
		Assert.Equal(1.3f, ice.localScale.x, 4);
		Assert.InRange(Obj("I1/Ice1").GetComponent<SpriteRenderer>().color.a, 0.69f, 0.7f);
		Assert.InRange(Obj("I1/Ice2").GetComponent<SpriteRenderer>().color.a, 0.69f, 0.7f);
	}

	[Fact]
	public void BigIceGrowsLargerWithALargerCollider()
	{
		Fight("PS_BigIce=1");
		Run("ice I1 100 50", "frames 4");
		BoxCollider2D box = Obj("I1").GetComponent<BoxCollider2D>();
		// Big Ice uses a 30 by 80 collider and grows 80/60 in four frames.
		Assert.Equal((0f, 40f, 30f, 80f), (box.offset.x, box.offset.y, box.size.x, box.size.y));
		Assert.Equal(0.3f + 80f / 60, Obj("I1").transform.localScale.x, 4);
	}

	[Fact]
	public void NewIceSwitchesOffTheOverlappingIceOnly()
	{
		Fight();
		Run("ice I1 100 50", "ice Far 300 50", "frames 1");
		// Rock gets a large collider to show that non-ice colliders are left enabled.
		Obj("Rock").AddComponent<BoxCollider2D>().size = new Vector2(400, 400);
		Run("ice I2 110 50", "frames 1");
		Assert.False(Obj("I1").GetComponent<BoxCollider2D>().enabled);
		Assert.True(Obj("I2").GetComponent<BoxCollider2D>().enabled && Obj("Far").GetComponent<BoxCollider2D>().enabled);
		Assert.True(Obj("Rock").GetComponent<BoxCollider2D>().enabled);
	}

	[Fact]
	public void NothingChangesWhilePaused()
	{
		Fight();
		Run("ice I1 100 50", "frames 1");
		Time.timeScale = 0;
		Obj("I1").transform.position = new Vector3(100, 90, 0);
		// With time scale 0 the block is neither moved back to its height nor grown.
		Run("frames 3");
		Assert.Equal(90f, Obj("I1").transform.position.y);
		Assert.Equal(0.3f + 20f / 60, Obj("I1").transform.localScale.x, 4);
	}
}
