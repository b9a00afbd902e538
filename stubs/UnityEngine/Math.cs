// A stand-in for Unity's engine, written for this project: the value types that the scripts use.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : zero;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.####}, {1:0.####}, {2:0.####})", x, y, z);
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	/// <summary>Rotation is never changed by the scripts, so only the identity exists.</summary>
	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	/// <summary>Every ray runs along +z from its origin, as ScreenPointToRay gives them.</summary>
	public struct Ray
	{
		public Vector3 origin;

		public Ray(Vector3 origin)
		{
			this.origin = origin;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Vector3 point;
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public enum TouchPhase { Began, Moved, Stationary }

	public enum KeyCode { Escape, LeftArrow, RightArrow }

	public enum ForceMode { Impulse, VelocityChange }
}
