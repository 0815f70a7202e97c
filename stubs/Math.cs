// Stand-in for the engine's math types (UnityEngine): only what the scripts call. Not the engine.
namespace UnityEngine {

/// <summary>
/// Unlike the engine's Vector3, whose == allows a small tolerance, this one has no == operator, so
/// it compares only through the struct's own Equals, field by field with no tolerance, which is
/// what the tests' Assert.Equal checks.
/// </summary>
public struct Vector3 {
	public float x, y, z;

	public Vector3 (float x, float y, float z) {
		this.x = x; this.y = y; this.z = z;
	}

	public static Vector3 right { get { return new Vector3(1, 0, 0); } }
	public float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y + z * z); } }

	public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	public static Vector3 operator / (Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

	public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }

	public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
		return a + (b - a) * Mathf.Clamp(t, 0, 1);
	}
}

public struct Vector2 {
	public float x, y;

	public Vector2 (float x, float y) {
		this.x = x; this.y = y;
	}

	public float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y); } }

	public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
	public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
	public static Vector2 operator * (Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
	public static Vector2 operator / (Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }

	public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0); }
}

/// <summary>
/// The engine's Quaternion == also allows a tolerance; this one has no == and compares exactly.
/// </summary>
public struct Quaternion {
	public float x, y, z, w;

	public Quaternion (float x, float y, float z, float w) {
		this.x = x; this.y = y; this.z = z; this.w = w;
	}

	// The engine's order: z first, then x, then y.
	public static Quaternion Euler (float x, float y, float z) {
		return AngleAxis(y, new Vector3(0, 1, 0)) * AngleAxis(x, new Vector3(1, 0, 0)) * AngleAxis(z, new Vector3(0, 0, 1));
	}

	public static Quaternion Euler (Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

	internal static Quaternion AngleAxis (float angle, Vector3 axis) {
		double half = angle * System.Math.PI / 360;
		Vector3 u = axis / axis.magnitude * (float)System.Math.Sin(half);
		return new Quaternion(u.x, u.y, u.z, (float)System.Math.Cos(half));
	}

	internal Quaternion normalized {
		get {
			float n = (float)System.Math.Sqrt(x * x + y * y + z * z + w * w);
			return new Quaternion(x / n, y / n, z / n, w / n);
		}
	}

	public Vector3 eulerAngles {
		get {
			double ex = System.Math.Asin(Mathf.Clamp(2 * (w * x - y * z), -1, 1));
			double ey = System.Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
			double ez = System.Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
			return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
		}
	}

	static float Degrees (double radians) {
		return (float)((radians * 180 / System.Math.PI % 360 + 360) % 360);
	}

	public static Quaternion operator * (Quaternion a, Quaternion b) {
		return new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	}

	public static Vector3 operator * (Quaternion q, Vector3 v) {
		Vector3 u = new Vector3(q.x, q.y, q.z);
		Vector3 t = Cross(u, v) * 2;
		return v + t * q.w + Cross(u, t);
	}

	static Vector3 Cross (Vector3 a, Vector3 b) {
		return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}
}

public struct Color {
	public float r, g, b, a;

	public Color (float r, float g, float b, float a) {
		this.r = r; this.g = g; this.b = b; this.a = a;
	}
}

public static class Mathf {
	public const float PI = (float)System.Math.PI;

	public static float Asin (float f) { return (float)System.Math.Asin(f); }
	public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }
}

public static class Random {
	static System.Random random = new System.Random();

	// The max is excluded, as the engine's int Range does.
	public static int Range (int min, int max) { return random.Next(min, max); }
}
}
