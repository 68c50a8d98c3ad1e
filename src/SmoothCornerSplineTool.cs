using System.Collections.Generic;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Splines;

/// <summary>
/// Builds the knots of a spline through points whose corners are rounded.
/// </summary>
public static class SmoothCornerSplineTool
{
	/// <summary>
	/// The ends stay; each corner becomes a knot off back along the leg in and one off forward along
	/// the leg out. Every tangent lies along its leg, cpOff long, so the legs stay straight and the
	/// tangents at a corner point at it.
	/// </summary>
	public static List<BezierKnot> generate(List<Vector3> points, float off, float cpOff)
	{
		var knots = new List<BezierKnot>();
		for (var i = 0; i < points.Count; i++)
		{
			float3 point = points[i];
			if (i > 0)
			{
				var dirIn = math.normalize(point - (float3)points[i - 1]);
				var at = i == points.Count - 1 ? point : point - dirIn * off;
				knots.Add(new(at, -dirIn * cpOff, dirIn * cpOff));
			}
			if (i < points.Count - 1)
			{
				var dirOut = math.normalize((float3)points[i + 1] - point);
				var at = i == 0 ? point : point + dirOut * off;
				knots.Add(new(at, -dirOut * cpOff, dirOut * cpOff));
			}
		}
		return knots;
	}
}
