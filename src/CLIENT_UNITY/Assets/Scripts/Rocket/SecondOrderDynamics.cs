/*
 * Smooths a 2D input with a second-order spring-damper response set by frequency F, damping Z and
 * response R, and changing any of them recomputes k1–k3. Each Update first integrates position,
 * then velocity, estimating input velocity from the previous input when none is given. If a
 * Transform is set, it is moved to the result and rotated by minus the horizontal velocity, in
 * degrees.
 */
using UnityEngine;

namespace RocketGame
{
	public class SecondOrderDynamics
	{
		public Transform target;
		float _f, _z, _r;
		Vector2 xp; // previous input
		Vector2 y, yd; // state variables
		float k1, k2, k3; // dynamics constants
		public float F
		{
			get => _f;
			set { if (_f != value) { _f = value; ReCompConstants(); } }
		}
		public float Z
		{
			get => _z;
			set { if (_z != value) { _z = value; ReCompConstants(); } }
		}
		public float R
		{
			get => _r;
			set { if (_r != value) { _r = value; ReCompConstants(); } }
		}
		void ReCompConstants ()
		{
			float pi = Mathf.PI * _f;
			float p2 = 2 * pi;
			k1 = Z / pi;
			k2 = 1 / (p2 * p2);
			k3 = R * Z / p2;
		}
		public SecondOrderDynamics (float f, float z, float r, Vector2 x0)
		{
			_f = f;
			_z = z;
			_r = r;
			ReCompConstants();
			xp = x0;
			y = x0;
			yd = Vector2.zero;
		}
		public void Update (float T, Vector2 x, Vector2? xd = null)
		{
			// estimate velocity
			if (xd == null) { xd = (x - xp) / T; xp = x; }
			// Raises k2 to at least T²/2+T·k1/2 and T·k1 so that a long frame time does not make
			// the explicit step diverge.
			float k2Stable = Mathf.Max(new float[] { k2, T * T * .5f + T * k1 * .5f, T * k1 });
			y = y + T * yd; // integrate position
			// update velocity
			yd = yd + T * (x + k3 * (Vector2)xd - y - k1 * yd) / k2Stable;
			if (target)
			{
				target.SetPositionAndRotation(y, Quaternion.Euler(0, 0, -Vector2.Dot(yd, Vector2.right)));
			}
		}
	}
}
