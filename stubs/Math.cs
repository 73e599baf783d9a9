// Stand-in for the Unity engine's value types (UnityEngine): vectors, quaternions, matrices,
// colours, rays and bounds, with only the members the game and its host call.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2(0, 0); } }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public float sqrMagnitude { get { return x * x + y * y + z * z; } }

		public float magnitude { get { return (float)Math.Sqrt(sqrMagnitude); } }

		public Vector3 normalized
		{
			get
			{
				float m = magnitude;
				return m > 1e-5f ? this / m : zero;
			}
		}

		public void Normalize() { this = normalized; }

		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Vector4
	{
		public float x, y, z, w;

		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		/// <summary>
		/// Any index other than 0, 1 or 2 reads or writes w here, whereas Unity's Vector4 throws
		/// for an index outside 0 to 3.
		/// </summary>
		public float this[int i]
		{
			get { return i == 0 ? x : i == 1 ? y : i == 2 ? z : w; }
			set { if (i == 0) x = value; else if (i == 1) y = value; else if (i == 2) z = value; else w = value; }
		}

		public static float Dot(Vector4 a, Vector4 b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }

		public static Vector4 operator *(Vector4 a, float d) { return new Vector4(a.x * d, a.y * d, a.z * d, a.w * d); }

		public static implicit operator Vector4(Vector3 v) { return new Vector4(v.x, v.y, v.z, 0); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion AngleAxis(float degrees, Vector3 axis)
		{
			double half = degrees * Math.PI / 360;
			Vector3 n = axis.normalized * (float)Math.Sin(half);
			return new Quaternion(n.x, n.y, n.z, (float)Math.Cos(half));
		}

		/// <summary>Unity's order: about z, then x, then y.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);
		}

		public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		/// <summary>
		/// A zero forward here ends in FromAxes(right, zero, zero), whose trace is 1, so s is 2.83
		/// and the result is (0, 0, 0, 0.707), which is not a unit quaternion; Unity instead logs
		/// that the viewing vector is zero and returns identity.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			Vector3 z = forward.normalized;
			Vector3 x = Vector3.Cross(Vector3.up, z).normalized;
			if (x.sqrMagnitude < 1e-6f)
				x = Vector3.right;
			Vector3 y = Vector3.Cross(z, x);
			return FromAxes(x, y, z);
		}

		private static Quaternion FromAxes(Vector3 c0, Vector3 c1, Vector3 c2)
		{
			float trace = c0.x + c1.y + c2.z;
			if (trace > 0)
			{
				float s = (float)Math.Sqrt(trace + 1) * 2;
				return new Quaternion((c1.z - c2.y) / s, (c2.x - c0.z) / s, (c0.y - c1.x) / s, s / 4);
			}
			if (c0.x > c1.y && c0.x > c2.z)
			{
				float s = (float)Math.Sqrt(1 + c0.x - c1.y - c2.z) * 2;
				return new Quaternion(s / 4, (c1.x + c0.y) / s, (c2.x + c0.z) / s, (c1.z - c2.y) / s);
			}
			if (c1.y > c2.z)
			{
				float s = (float)Math.Sqrt(1 + c1.y - c0.x - c2.z) * 2;
				return new Quaternion((c1.x + c0.y) / s, s / 4, (c2.y + c1.z) / s, (c2.x - c0.z) / s);
			}
			float t = (float)Math.Sqrt(1 + c2.z - c0.x - c1.y) * 2;
			return new Quaternion((c2.x + c0.z) / t, (c2.y + c1.z) / t, t / 4, (c0.y - c1.x) / t);
		}

		public Vector3 eulerAngles
		{
			get
			{
				Vector3 c0 = this * Vector3.right, c1 = this * Vector3.up, c2 = this * Vector3.forward;
				double sinX = Math.Max(-1, Math.Min(1, -c2.y));
				double ex = Math.Asin(sinX), ey, ez;
				if (Math.Abs(sinX) < 0.9999)
				{
					ey = Math.Atan2(c2.x, c2.z);
					ez = Math.Atan2(c0.y, c1.y);
				}
				else
				{
					ey = Math.Atan2(-c0.z, c0.x);
					ez = 0;
				}
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		private static float Degrees(double radians)
		{
			double d = radians * 180 / Math.PI % 360;
			return (float)(d < 0 ? d + 360 : d);
		}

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
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	/// <summary>Column-major, as Unity's: the indexer's element i is row i % 4, column i / 4.</summary>
	public struct Matrix4x4
	{
		/// <summary>
		/// Once this array exists, copies of the struct share it, so writing through one copy
		/// changes the others; Unity's Matrix4x4 holds sixteen float fields that are copied by
		/// value. Copy gives a separate array.
		/// </summary>
		private float[] m;

		private float[] M { get { return m ?? (m = new float[16]); } }

		public float this[int i] { get { return M[i]; } set { M[i] = value; } }

		internal Matrix4x4 Copy() { return new Matrix4x4 { m = (float[])M.Clone() }; }

		public float this[int row, int column] { get { return M[row + column * 4]; } set { M[row + column * 4] = value; } }

		public static Matrix4x4 identity
		{
			get
			{
				Matrix4x4 r = new Matrix4x4();
				r[0] = r[5] = r[10] = r[15] = 1;
				return r;
			}
		}

		public static Matrix4x4 Perspective(float fov, float aspect, float near, float far)
		{
			Matrix4x4 r = new Matrix4x4();
			float f = 1 / (float)Math.Tan(fov * Math.PI / 360);
			r[0, 0] = f / aspect;
			r[1, 1] = f;
			r[2, 2] = -(far + near) / (far - near);
			r[2, 3] = -2 * far * near / (far - near);
			r[3, 2] = -1;
			return r;
		}

		public static Matrix4x4 TRS(Vector3 position, Quaternion rotation)
		{
			Matrix4x4 r = identity;
			Vector3[] axes = { rotation * Vector3.right, rotation * Vector3.up, rotation * Vector3.forward, position };
			for (int c = 0; c < 4; c++)
			{
				r[0, c] = axes[c].x;
				r[1, c] = axes[c].y;
				r[2, c] = axes[c].z;
			}
			return r;
		}

		public Matrix4x4 inverse
		{
			get
			{
				double[,] a = new double[4, 8];
				for (int i = 0; i < 4; i++)
				{
					for (int j = 0; j < 4; j++)
						a[i, j] = this[i, j];
					a[i, i + 4] = 1;
				}
				for (int col = 0; col < 4; col++)
				{
					int pivot = col;
					for (int i = col + 1; i < 4; i++)
						if (Math.Abs(a[i, col]) > Math.Abs(a[pivot, col]))
							pivot = i;
					for (int j = 0; j < 8; j++)
						(a[col, j], a[pivot, j]) = (a[pivot, j], a[col, j]);
					double p = a[col, col];
					for (int j = 0; j < 8; j++)
						a[col, j] /= p;
					for (int i = 0; i < 4; i++)
					{
						if (i == col)
							continue;
						double f = a[i, col];
						for (int j = 0; j < 8; j++)
							a[i, j] -= f * a[col, j];
					}
				}
				Matrix4x4 r = new Matrix4x4();
				for (int i = 0; i < 4; i++)
					for (int j = 0; j < 4; j++)
						r[i, j] = (float)a[i, j + 4];
				return r;
			}
		}

		public Vector3 MultiplyPoint(Vector3 p)
		{
			Vector4 v = this * new Vector4(p.x, p.y, p.z, 1);
			return new Vector3(v.x / v.w, v.y / v.w, v.z / v.w);
		}

		public Vector3 MultiplyVector(Vector3 d)
		{
			Vector4 v = this * (Vector4)d;
			return new Vector3(v.x, v.y, v.z);
		}

		public static Vector4 operator *(Matrix4x4 a, Vector4 v)
		{
			Vector4 r = new Vector4();
			for (int i = 0; i < 4; i++)
				r[i] = a[i, 0] * v.x + a[i, 1] * v.y + a[i, 2] * v.z + a[i, 3] * v.w;
			return r;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
		public static Color gray { get { return grey; } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }

		public static implicit operator Color(Vector4 v) { return new Color(v.x, v.y, v.z, v.w); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public static class Mathf
	{
		public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }

		public static float Sign(float f) { return f >= 0 ? 1 : -1; }
	}

	public static class Random
	{
		/// <summary>
		/// The fixed seed gives the same sequence on every run, unlike Unity, whose generator gets
		/// a different seed at each start.
		/// </summary>
		private static readonly System.Random generator = new System.Random(0);

		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }

		public Vector3 extents { get { return size * 0.5f; } }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }

		public bool Intersects(Bounds o)
		{
			return min.x <= o.max.x && max.x >= o.min.x && min.y <= o.max.y && max.y >= o.min.y
				&& min.z <= o.max.z && max.z >= o.min.z;
		}

		/// <summary>Slab test; the distance along the ray to the box, when the ray meets it.</summary>
		public bool IntersectRay(Ray ray, out float distance)
		{
			double near = double.NegativeInfinity, far = double.PositiveInfinity;
			Vector3 lo = min, hi = max;
			for (int i = 0; i < 3; i++)
			{
				double o = i == 0 ? ray.origin.x : i == 1 ? ray.origin.y : ray.origin.z;
				double d = i == 0 ? ray.direction.x : i == 1 ? ray.direction.y : ray.direction.z;
				double a = i == 0 ? lo.x : i == 1 ? lo.y : lo.z;
				double b = i == 0 ? hi.x : i == 1 ? hi.y : hi.z;
				if (Math.Abs(d) < 1e-9)
				{
					if (o < a || o > b)
					{
						distance = 0;
						return false;
					}
					continue;
				}
				double t1 = (a - o) / d, t2 = (b - o) / d;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			distance = (float)Math.Max(near, 0);
			return near <= far && far >= 0;
		}
	}
}
