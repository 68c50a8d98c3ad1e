// The start: does the host's part (builds the scene, runs frames) and prints what a player would see.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.Splines;
using UnityEngine.UIElements;

// Added first, so on the first frame its Awake, which runs the self-checks and makes the world,
// comes before the other components' Awake.
new GameObject().AddComponent<PiperMain>();

var splineObject = new GameObject();
var container = splineObject.AddComponent<SplineContainer>();
splineObject.AddComponent<SplineExtrude>();
// The points are set below, before the first runFrame calls Awake on any behaviour.
var splineScript = splineObject.AddComponent<TestSplineScript>();
// A Z: along the top, back down the diagonal, along the bottom.
splineScript.points = new[] { new Vector3(0, 0, 2), new Vector3(2, 0, 2), new Vector3(0, 0, 0), new Vector3(2, 0, 0) }
	.Select(position =>
	{
		var point = new GameObject();
		point.transform.position = position;
		return point;
	})
	.ToArray();

var lightObject = new GameObject();
var light = lightObject.AddComponent<Light>();
light.intensity = 2;
var flash = lightObject.AddComponent<TweenLightIntensity>();

var parent = new GameObject();
parent.AddComponent<ExampleTooltip>();
var child = new GameObject();
var passthrough = child.AddComponent<TooltipPassthrough>();
// The child has no tooltip of its own; its passthrough forwards to the parent's ExampleTooltip.
passthrough.target = parent;

var clock = Stopwatch.StartNew();
var last = 0.0;
var frame = 0;
var flashed = false;
var splinePrinted = false;
// Runs about a second of frames. Each frame passes the real time since the last one as deltaTime,
// and the 16 ms sleep spaces the frames out.
while (clock.Elapsed.TotalSeconds < 1)
{
	var now = clock.Elapsed.TotalSeconds;
	GameObject.runFrame((float)(now - last));
	last = now;
	// The tooltip is asked for only after the first runFrame, once the passthrough and its target
	// have woken.
	if (frame == 0)
	{
		Console.WriteLine($"child tooltip: {passthrough.createTooltips().Count} element(s), visibility {passthrough.getVisibilityFlags()}");
		passthrough.updateTooltips();
	}
	// The knots are printed once, in the first frame in which the spline has any.
	if (!splinePrinted && container.Spline.Knots.Count > 0)
	{
		splinePrinted = true;
		Console.WriteLine("spline knots (position, tangent in, tangent out):");
		foreach (var knot in container.Spline.Knots)
			Console.WriteLine($"  {knot.Position}  {knot.TangentIn}  {knot.TangentOut}");
	}
	if (!flashed && now > 0.6)
	{
		flashed = true;
		flash.Flash(1);
		Console.WriteLine($"{now:0.00}s: Flash(1)");
	}
	// frame is tested before it is incremented, so frames 0, 5, 10 and so on print.
	if (frame++ % 5 == 0)
		Console.WriteLine($"{now:0.00}s: light intensity {light.intensity:0.00}");
	Thread.Sleep(16);
}

/// <summary>
/// The parent's own tooltip, which the child's passthrough shows.
/// </summary>
class ExampleTooltip : MonoBehaviour, TooltipProvider
{
	/// <summary>
	/// Builds a new one-element list on each call, so the count printed above is 1.
	/// </summary>
	public List<VisualElement> createTooltips() => new() { new VisualElement() };

	public void updateTooltips() => Console.WriteLine("parent tooltip updated");
}
