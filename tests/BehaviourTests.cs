/*
 * Drives behaviours through the engine stub's frame loop. Each test adds components and calls
 * GameObject.runFrame, which wakes them and then updates them, before checking what they produced.
 * The three tests cover the rebuilt spline's knots, the light's flashes and the release of a
 * destroyed flash, and a tooltip passthrough's forwarding. The stub's component lists are static,
 * so components left over from earlier tests keep getting Update in later frames.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Splines;
using UnityEngine.UIElements;
using Xunit;

public class BehaviourTests
{
	/// <summary>
	/// Squared distance under 1e-10 means the points lie within about 1e-5 of each other.
	/// </summary>
	static void near(float3 expected, float3 actual)
	{
		var d = expected - actual;
		Assert.True(d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f, $"{expected} != {actual}");
	}

	[Fact]
	public void theSplineIsRebuiltWithARoundedCorner()
	{
		var owner = new GameObject();
		var container = owner.AddComponent<SplineContainer>();
		owner.AddComponent<SplineExtrude>();
		var script = owner.AddComponent<TestSplineScript>();
		script.points = new GameObject[3];
		var places = new[] { new Vector3(0, 0, 0), new Vector3(0, 0, 1), new Vector3(1, 0, 1) };
		for (var i = 0; i < 3; i++)
		{
			script.points[i] = new GameObject();
			script.points[i].transform.position = places[i];
		}
		// One frame with zero deltaTime wakes all three components, and the spline is expected to
		// be rebuilt by then.
		GameObject.runFrame(0);
		var knots = container.Spline.Knots;
		// The expected knots match SmoothCornerSplineTool.generate with off 0.2 and cpOff 0.1. The
		// two ends stay, and the one corner at (0, 0, 1) becomes two knots: 0.2 back along the leg
		// in, at (0, 0, 0.8), and 0.2 forward along the leg out, at (0.2, 0, 1).
		Assert.Equal(4, knots.Count);
		near(new(0, 0, 0), knots[0].Position);
		near(new(0, 0, 0.8f), knots[1].Position);
		near(new(0.2f, 0, 1), knots[2].Position);
		near(new(1, 0, 1), knots[3].Position);
		// Knot 1's TangentOut is dirIn (0, 0, 1) times 0.1. Knot 2's TangentIn is minus dirOut (1,
		// 0, 0) times 0.1, so both point at the corner.
		near(new(0, 0, 0.1f), knots[1].TangentOut);
		near(new(-0.1f, 0, 0), knots[2].TangentIn);
	}

	/// <summary>
	/// A flashing light whose component is destroyed once it has woken.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	static WeakReference destroyedFlash()
	{
		var owner = new GameObject();
		owner.AddComponent<Light>();
		var flash = owner.AddComponent<TweenLightIntensity>();
		GameObject.runFrame(0);
		UnityEngine.Object.Destroy(flash);
		// Only a weak reference leaves the method, and NoInlining keeps the strong local in this
		// frame. Once the method returns, nothing in the test holds the component.
		return new(flash);
	}

	[Fact]
	public void theLightFlashesOnEachNewTrigger()
	{
		var owner = new GameObject();
		var light = owner.AddComponent<Light>();
		light.intensity = 2;
		var flash = owner.AddComponent<TweenLightIntensity>();
		// Every frame of a call gets the same deltaTime, so the first flash comes after 0.8 s of
		// frames.
		void frames(int count, float deltaTime)
		{
			for (var i = 0; i < count; i++)
				GameObject.runFrame(deltaTime);
		}
		frames(8, 0.1f);
		Assert.Equal(0, light.intensity);
		flash.Flash(1);
		frames(1, 0.01f);
		Assert.InRange(light.intensity, 1.9f, 2);
		frames(3, 0.1f);
		Assert.InRange(light.intensity, 0.05f, 1);
		frames(4, 0.1f);
		Assert.Equal(0, light.intensity);
		flash.Flash(1);
		frames(1, 0.01f);
		Assert.Equal(0, light.intensity);
		flash.Flash(1);
		frames(1, 0.01f);
		Assert.InRange(light.intensity, 1.9f, 2);

		// A destroyed light's tween is let go, and the component with it.
		var destroyed = destroyedFlash();
		// One more frame runs the DOTween stub's update, which drops tweens that were killed.
		// After collection, no tween is expected to still reach the component.
		frames(1, 0.01f);
		GC.Collect();
		GC.WaitForPendingFinalizers();
		Assert.False(destroyed.IsAlive);
	}

	class Provider : MonoBehaviour, TooltipProvider
	{
		public readonly List<VisualElement> elements = new() { new() };
		public int updates;

		public List<VisualElement> createTooltips() => elements;

		public void updateTooltips() => updates++;
	}

	[Fact]
	public void aPassthroughForwardsToItsTargetsTooltip()
	{
		var parent = new GameObject();
		var provider = parent.AddComponent<Provider>();
		var passthrough = new GameObject().AddComponent<TooltipPassthrough>();
		passthrough.target = parent;
		GameObject.runFrame(0);
		// Same, not Equal: the passthrough hands back the provider's own list.
		Assert.Same(provider.elements, passthrough.createTooltips());
		passthrough.updateTooltips();
		Assert.Equal(1, provider.updates);
		Assert.Equal(TooltipVisibilityFlags.Normal, passthrough.getVisibilityFlags());

		// Only the new passthrough wakes in the next frame, and its target has no TooltipProvider.
		// The stub invokes with DoNotWrapExceptions, so whatever it throws arrives unwrapped.
		new GameObject().AddComponent<TooltipPassthrough>().target = new GameObject();
		Assert.ThrowsAny<Exception>(() => GameObject.runFrame(0));
	}
}
