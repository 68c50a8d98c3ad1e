// Stand-in for Unity's Mathematics package (Unity.Mathematics): only what src/ calls.
using System;
using UnityEngine;

namespace Unity.Mathematics
{
	public struct float3
	{
		public float x, y, z;

		public float3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float3 operator +(float3 a, float3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static float3 operator -(float3 a, float3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
		public static float3 operator -(float3 a) => new(-a.x, -a.y, -a.z);
		public static float3 operator *(float3 a, float b) => new(a.x * b, a.y * b, a.z * b);
		public static implicit operator float3(Vector3 v) => new(v.x, v.y, v.z);
		public static implicit operator Vector3(float3 v) => new(v.x, v.y, v.z);

		/// <summary>
		/// Prints as (x.xx, y.xx, z.xx) here, unlike Unity.Mathematics, whose float3 prints as
		/// float3(xf, yf, zf).
		/// </summary>
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public static class math
	{
		public static float3 normalize(float3 v) => v * (1 / MathF.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z));
	}

	/// <summary>
	/// Named by TestSplineScript's alias only.
	/// </summary>
	public struct Random
	{
	}
}
