using UnityEngine;

namespace LordaVel
{
	public static class Bezier
	{
		/// <summary>
		/// Fills samples with points of the cubic Bezier curve from p0 to p3 with control points
		/// p1 and p2, evenly spaced in t; the first is p0 and the last is p3.
		/// </summary>
		public static void Evaluate(GameObject p0, GameObject p1, GameObject p2, GameObject p3, int sampleCount, Vector3[] samples)
		{
			Vector3 a = p0.transform.position;
			Vector3 b = p1.transform.position;
			Vector3 c = p2.transform.position;
			Vector3 d = p3.transform.position;

			for (int i = 0; i < sampleCount; i++)
			{
				float t = i / (float)(sampleCount - 1);
				float u = 1 - t;
				samples[i] = u * u * u * a + 3 * u * u * t * b + 3 * u * t * t * c + t * t * t * d;
			}
		}
	}
}
