/*
 * Rebuilds the Spline on this object's SplineContainer from the world positions of the points
 * objects, at most about ten times a second of real time. Awake switches on the container and its
 * SplineExtrude before any rebuild.
 */
using System.Linq;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Splines;
using static SUtil;
using Random = Unity.Mathematics.Random;
using Material = UnityEngine.Material;
using Math = System.Math;
using Mesh = UnityEngine.Mesh;

public class TestSplineScript : MonoBehaviour
{
	public GameObject[] points;
	double lastUpdate = 0;
	public float off = 0.2f;
	public float cpOff = 0.1f;

	void Awake()
	{
		var owner = GetComponent<SplineContainer>();
		owner.enabled = true;
		var render = GetComponent<SplineExtrude>();
		render.enabled = true;
	}

	Mesh mesh;
	const bool useFastSpline = false;

	void Update()
	{
		var curTime = Time.realtimeSinceStartupAsDouble;
		// Real time since startup is used, so time scale and pauses do not affect the 0.1-second
		// throttle.
		if (curTime - lastUpdate < 0.1)
			return;
		lastUpdate = curTime;
		var list = SmoothCornerSplineTool.generate(points.Select(o => o.transform.position).ToList(), off, cpOff);
		var owner = GetComponent<SplineContainer>();
		var spline = owner.Spline;
		// Clearing first keeps the knots matching the current point list, even after points are
		// removed.
		spline.Clear();
		spline.UpVectorCalcType = (UpVectorCalcType)0;
		foreach (var bezierKnot in list)
		{
			spline.Add(bezierKnot);
		}
	}
}
