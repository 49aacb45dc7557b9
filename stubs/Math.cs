// Stand-in for the Unity engine (UnityEngine): plain vector, rotation, rect and colour math. Not the real engine.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		internal float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public Vector3 normalized
		{
			get { float m = magnitude; return m > 1e-5f ? new Vector3(x / m, y / m, z / m) : zero; }
		}

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		// critically damped spring toward target, as the engine's smoothing does
		public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
		{
			return new Vector3(
				Damp(current.x, target.x, ref currentVelocity.x, smoothTime),
				Damp(current.y, target.y, ref currentVelocity.y, smoothTime),
				Damp(current.z, target.z, ref currentVelocity.z, smoothTime));
		}

		/// <summary>
		/// Unlike Unity's SmoothDamp, this one takes no maximum speed and no delta time argument.
		/// It reads this stub's fixed Time.deltaTime and does not clamp the result to stop an
		/// overshoot of the target, as Unity does.
		/// </summary>
		static float Damp(float current, float target, ref float velocity, float smoothTime)
		{
			smoothTime = Math.Max(0.0001f, smoothTime);
			float omega = 2f / smoothTime;
			float dt = Time.deltaTime;
			float ex = omega * dt;
			float exp = 1f / (1f + ex + 0.48f * ex * ex + 0.235f * ex * ex * ex);
			float change = current - target;
			float temp = (velocity + omega * change) * dt;
			velocity = (velocity - omega * temp) * exp;
			return target + (change + temp) * exp;
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		internal static Vector3 Add(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		internal static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		internal static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

		/// <summary>
		/// Prints up to two decimals with trailing zeros dropped, as (1, 0.5, 0), where Unity
		/// prints a fixed count of decimals.
		/// </summary>
		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		internal float w;

		internal Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		internal static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		internal Quaternion Normalized()
		{
			float m = (float)Math.Sqrt(x * x + y * y + z * z + w * w);
			return m < 1e-6f ? identity : new Quaternion(x / m, y / m, z / m, w / m);
		}

		internal static Quaternion Mul(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		internal static Vector3 Rotate(Quaternion q, Vector3 v)
		{
			Quaternion r = Mul(Mul(q, new Quaternion(v.x, v.y, v.z, 0)), new Quaternion(-q.x, -q.y, -q.z, q.w));
			return new Vector3(r.x, r.y, r.z);
		}

		static Quaternion Axis(float deg, float ax, float ay, float az)
		{
			double h = deg * Math.PI / 360.0;
			float s = (float)Math.Sin(h);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(h));
		}

		// Unity's order: z first, then x, then y
		internal static Quaternion Euler(Vector3 e)
		{
			return Mul(Axis(e.y, 0, 1, 0), Mul(Axis(e.x, 1, 0, 0), Axis(e.z, 0, 0, 1)));
		}

		public Vector3 eulerAngles
		{
			get
			{
				Quaternion q = Normalized();
				double r12 = 2 * (q.y * q.z - q.w * q.x);
				double r02 = 2 * (q.x * q.z + q.w * q.y), r22 = 1 - 2 * (q.x * q.x + q.y * q.y);
				double r10 = 2 * (q.x * q.y + q.w * q.z), r11 = 1 - 2 * (q.x * q.x + q.z * q.z);
				double ex = Math.Asin(Math.Max(-1, Math.Min(1, -r12)));
				return new Vector3(Deg(ex), Deg(Math.Atan2(r02, r22)), Deg(Math.Atan2(r10, r11)));
			}
			set { this = Euler(value); }
		}

		static float Deg(double rad)
		{
			double d = Math.Round(rad * 180.0 / Math.PI, 4) % 360.0;
			return (float)(d < 0 ? d + 360.0 : d + 0.0);
		}

		/// <summary>
		/// Prints the Euler angles, whereas Unity's Quaternion.ToString prints the four components
		/// x, y, z and w.
		/// </summary>
		public override string ToString() { return eulerAngles.ToString(); }
	}

	public struct Rect
	{
		float left, top, w, h;

		public Rect(float left, float top, float width, float height) { this.left = left; this.top = top; w = width; h = height; }
		public Rect(Rect source) { left = source.left; top = source.top; w = source.w; h = source.h; }

		public float xMin { get { return left; } set { w += left - value; left = value; } }
		public float yMin { get { return top; } set { h += top - value; top = value; } }
		public float xMax { get { return left + w; } set { w = value - left; } }
		public float yMax { get { return top + h; } set { h = value - top; } }
		public float width { get { return w; } set { w = value; } }
		public float height { get { return h; } set { h = value; } }

		public void Set(float left, float top, float width, float height) { this = new Rect(left, top, width, height); }

		internal bool Contains(float px, float py) { return px >= left && px < left + w && py >= top && py < top + h; }

		/// <summary>
		/// Prints as [x y wxh] rounded to whole numbers, where Unity prints labelled x, y, width
		/// and height fields with decimals.
		/// </summary>
		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "[{0:0} {1:0} {2:0}x{3:0}]", left, top, w, h); }
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b) : this(r, g, b, 1f) { }
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0); } }
		public static Color yellow { get { return new Color(1, 0.92156863f, 0.015686275f); } }
		public static Color cyan { get { return new Color(0, 1, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
		public static Color grey { get { return gray; } }

		public static bool operator ==(Color lhs, Color rhs)
		{
			return Math.Abs(lhs.r - rhs.r) < 1e-4f && Math.Abs(lhs.g - rhs.g) < 1e-4f && Math.Abs(lhs.b - rhs.b) < 1e-4f && Math.Abs(lhs.a - rhs.a) < 1e-4f;
		}
		public static bool operator !=(Color lhs, Color rhs) { return !(lhs == rhs); }
		public override bool Equals(object o) { return o is Color && this == (Color)o; }
		public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode(); }

		public override string ToString()
		{
			// Returns the name of a matching preset first; Unity never prints a colour name, only
			// an RGBA form with fixed decimals.
			foreach (var named in new[] { "red", "green", "white", "black", "yellow", "cyan", "gray" })
				if (this == (Color)typeof(Color).GetProperty(named).GetValue(null)) return named;
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "rgba({0:0.##},{1:0.##},{2:0.##},{3:0.##})", r, g, b, a);
		}
	}

	public struct Mathf
	{
		public static float Floor(float f) { return (float)Math.Floor(f); }
		public static float Clamp01(float value) { return value < 0 ? 0 : value > 1 ? 1 : value; }
	}

	public sealed class Random
	{
		internal static System.Random source = new System.Random();
		public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }
	}

	public struct Ray
	{
		internal Vector3 origin;
		internal Vector3 direction;
	}

	public struct RaycastHit
	{
		internal GameObject hitObject;
		internal Vector3 point;
		public Rigidbody rigidbody { get { return hitObject == null ? null : hitObject.rigidbody; } }
	}
}
