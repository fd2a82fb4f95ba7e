// Stand-in for the Unity engine (not the engine): its value types, time, input and attributes, only the
// members the game and the example call.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's value types, with differences: the Vector3 indexer returns z for any index
	/// but 0 and 1, where Unity throws IndexOutOfRangeException.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);

		public float this[int i] => i == 0 ? x : i == 1 ? y : z;

		public Vector3 normalized
		{
			get
			{
				float m = (float)Math.Sqrt(x * x + y * y + z * z);
				return m > 1e-5f ? this * (1 / m) : zero;
			}
		}

		public void Scale(Vector3 scale) { x *= scale.x; y *= scale.y; z *= scale.z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString() { return FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00})"); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			Vector3 a = axis.normalized;
			double half = angle * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(a.x * s, a.y * s, a.z * s, (float)Math.Cos(half));
		}

		/// <summary>Turns about z, then x, then y, as Unity does.</summary>
		public static Quaternion Euler(Vector3 euler)
		{
			return AngleAxis(euler.y, Vector3.up) * AngleAxis(euler.x, Vector3.right) * AngleAxis(euler.z, Vector3.forward);
		}

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color red => new Color { r = 1, a = 1 };
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Ceil(float f) { return (float)Math.Ceiling(f); }
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		/// <summary>Host side: seeds the generator.</summary>
		public static void InitState(int seed) { generator = new System.Random(seed); }

		/// <summary>Both ends included.</summary>
		public static float Range(float min, float max) { return min + (max - min) * generator.Next(16777217) / 16777216f; }

		/// <summary>The maximum excluded.</summary>
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	public static class Time
	{
		internal static int frameCount;

		/// <summary>Seconds of game time since the start; a frame is 0.02 s.</summary>
		public static float time => frameCount * deltaTime;
		/// <summary>
		/// Fixed here, where Unity's deltaTime varies from frame to frame, so time is exactly
		/// frameCount times 0.02.
		/// </summary>
		public static float deltaTime => 0.02f;
	}

	/// <summary>What the host feeds for the current frame; cleared after the frame.</summary>
	public static class Input
	{
		public static KeyCode pressed;
		public static bool buttonDown, buttonUp;
		public static Vector3 mousePosition;

		/// <summary>
		/// Unlike Unity, only one key per frame can report down, the one the host put in pressed.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) { return key == pressed; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && buttonDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && buttonUp; }
	}

	public enum KeyCode { None, Escape }

	public enum Space { Self }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The argument is ignored: AddComponent does not add the required component, as Unity does
		/// when a script is added.
		/// </summary>
		public RequireComponent(Type requiredComponent) { }
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class ContextMenu : Attribute
	{
		public ContextMenu(string itemName) { }
	}
}
