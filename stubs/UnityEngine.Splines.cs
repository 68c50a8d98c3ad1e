// Stand-in for Unity's Splines package (UnityEngine.Splines): only what src/ calls. SplineExtrude's
// mesh is the renderer's part and is not made.
using System.Collections.Generic;
using Unity.Mathematics;

namespace UnityEngine.Splines
{
	/// <summary>
	/// A knot and its tangents, which are offsets from Position.
	/// </summary>
	public struct BezierKnot
	{
		public float3 Position;
		public float3 TangentIn;
		public float3 TangentOut;

		public BezierKnot(float3 position, float3 tangentIn, float3 tangentOut)
		{
			Position = position;
			TangentIn = tangentIn;
			TangentOut = tangentOut;
		}
	}

	public enum UpVectorCalcType
	{
		None,
	}

	public class Spline
	{
		readonly List<BezierKnot> knots = new();
		public UpVectorCalcType UpVectorCalcType;

		public IReadOnlyList<BezierKnot> Knots => knots;

		public void Clear() => knots.Clear();

		public void Add(BezierKnot knot) => knots.Add(knot);
	}

	public class SplineContainer : MonoBehaviour
	{
		public Spline Spline = new();
	}

	public class SplineExtrude : MonoBehaviour
	{
	}
}
