/*
 * Checks that PiperMain wakes into a game with a world, and that the network handle types compare,
 * hash and name their invalid value as expected.
 */
using GameNetworkingSockets;
using UnityEngine;
using Xunit;

// The engine stand-in and PiperMain.p are static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
	[Fact]
	public void piperMainRunsTheSelfChecksAndGivesTheGameAWorld()
	{
		new GameObject().AddComponent<PiperMain>();
		// This frame calls PiperMain.Awake, which runs Tests.testsMain before the world is made. A
		// self-check that throws fails the test here.
		GameObject.runFrame(0);
		Assert.NotNull(PiperMain.p.game.world);
	}

	[Fact]
	public void networkHandlesCompareHashAndNameInvalid()
	{
		var max = new HSteamNetConnection { value = uint.MaxValue };
		Assert.True(HSteamNetConnection.Invalid == default);
		Assert.True(max != HSteamNetConnection.Invalid);
		Assert.False(max == HSteamNetConnection.Invalid);
		Assert.True(max.Equals((object)new HSteamNetConnection { value = uint.MaxValue }));
		Assert.False(max.Equals((object)uint.MaxValue));
		Assert.False(max.Equals(null));
		// -1 is uint.MaxValue's bits read as an int.
		Assert.Equal(-1, max.GetHashCode());
		Assert.True(HSteamListenSocket.Invalid == default);
		Assert.Equal(-1, new HSteamListenSocket { value = uint.MaxValue }.GetHashCode());
		Assert.True(HSteamNetPollGroup.Invalid == default);
		Assert.Equal(-1, new HSteamNetPollGroup { value = uint.MaxValue }.GetHashCode());
	}
}
