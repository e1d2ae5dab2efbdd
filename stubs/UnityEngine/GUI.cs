// Stand-in for the Unity engine's immediate-mode GUI and screen: draws are recorded, not rendered,
// and a Button answers true in the pass where the example's click lies in its rect.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		/// <summary>
		/// The screen is fixed at 1280 by 720 in this stub, while Unity reports the real window
		/// size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class GUI
	{
		internal static List<string> drawn = new List<string>();
		static Vector2? click, nextClick;

		public static GUISkin skin { get; set; }

		// The click is taken by the first button under it in the next pass.
		internal static void Tap(Vector2 point)
		{
			nextClick = point;
		}

		internal static void BeginPass()
		{
			drawn.Clear();
			click = nextClick;
			nextClick = null;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			drawn.Add("texture " + image.name + " " + position);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			drawn.Add("label " + text + " " + position);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			if (click == null || !position.Contains(click.Value))
			{
				return false;
			}
			click = null;
			return true;
		}
	}

	public static class GUIUtility
	{
		/// <summary>
		/// This stub ignores the rotation, whereas Unity's call rotates GUI.matrix so later draws
		/// turn about the pivot.
		/// </summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
		}
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + width + ", " + height + ")";
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public static class Mathf
	{
		public static int FloorToInt(float f)
		{
			return (int)System.Math.Floor(f);
		}

		public static float Ceil(float f)
		{
			return (float)System.Math.Ceiling(f);
		}

		public static float Abs(float f)
		{
			return System.Math.Abs(f);
		}
	}
}
