// Stand-in for the Unity engine: rendering data, the camera and the immediate-mode GUI. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Color color = Color.white;

		public Material() { }

		public Material(Material source)
		{
			color = source.color;
			offsets = new Dictionary<string, Vector2>(source.offsets);
		}

		public Vector2 GetTextureOffset(string name) => offsets.TryGetValue(name, out Vector2 v) ? v : new Vector2(0, 0);

		public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
	}

	public class Renderer : Component
	{
		Material shared = new Material();
		bool own;

		public bool enabled = true;

		public Material sharedMaterial { get => shared; set => shared = value; }

		/// <summary>The first use gives this renderer its own copy of the shared material.</summary>
		public Material material
		{
			get
			{
				if (!own) {
					shared = new Material(shared);
					own = true;
				}
				return shared;
			}
		}

		internal override Component Copy()
		{
			Renderer copy = (Renderer)base.Copy();
			copy.own = false;
			return copy;
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public int sortingLayerID;
		public int sortingOrder;
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public static class Screen
	{
		public static int width = 480;
		public static int height = 800;
	}

	/// <summary>An orthographic camera looking down the z axis.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

		public Vector3 ViewportToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3(c.x + (p.x - 0.5f) * 2f * orthographicSize * aspect, c.y + (p.y - 0.5f) * 2f * orthographicSize, c.z + p.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 p) => ViewportToWorldPoint(new Vector3(p.x / Screen.width, p.y / Screen.height, p.z));
	}

	public class GUIStyle
	{
	}

	/// <summary>GUI rects have y running down from the top of the screen.</summary>
	public static class GUI
	{
		public static void Label(Rect position, string text) => Host.Labels.Add(text);

		public static void Label(Rect position, string text, GUIStyle style) => Label(position, text);

		/// <summary>True when the host's click of this frame falls inside the rect.</summary>
		public static bool Button(Rect position, string text) => Host.Click is Vector2 c && position.Contains(c);

		public static bool Button(Rect position, string text, GUIStyle style) => Button(position, text);

		public static void DrawTexture(Rect position, Texture image) { }
	}
}
