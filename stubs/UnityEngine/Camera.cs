// Stands in for Unity's Camera and Screen: orthographic conversions from the camera's position; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Color = 2, Depth = 3, Nothing = 4 }

	public sealed class Camera : Behaviour
	{
		static readonly List<Camera> all = new List<Camera>();

		// A 2D game: cameras are orthographic (the rotation of the camera is not used).
		public bool orthographic = true;
		public float orthographicSize = 5f;
		public int cullingMask = -1;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public Color backgroundColor = new Color(0.192f, 0.302f, 0.475f, 0f);
		public RenderTexture targetTexture;
		public float depth;

		public Camera() { all.Add(this); }

		// The first enabled camera on an active scene object tagged "MainCamera".
		public static Camera main
		{
			get
			{
				all.RemoveAll(c => c._destroyed);
				foreach (var c in all)
					if (c.enabled && c.ActiveInGame && c.gameObject.CompareTag("MainCamera")) return c;
				return null;
			}
		}

		public Rect pixelRect
		{
			get { return targetTexture != null ? new Rect(0, 0, targetTexture.width, targetTexture.height) : new Rect(0, 0, Screen.width, Screen.height); }
		}
		public int pixelWidth { get { return (int)pixelRect.width; } }
		public int pixelHeight { get { return (int)pixelRect.height; } }
		public float aspect { get { return (float)pixelWidth / pixelHeight; } }

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float h = orthographicSize, w = h * aspect;
			return new Vector3((p.x - c.x + w) / (2 * w), (p.y - c.y + h) / (2 * h), p.z - c.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			Vector3 c = transform.position;
			float h = orthographicSize, w = h * aspect;
			return new Vector3(c.x + (v.x * 2 - 1) * w, c.y + (v.y * 2 - 1) * h, c.z + v.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 s)
		{
			Rect r = pixelRect;
			return new Vector3((s.x - r.x) / r.width, (s.y - r.y) / r.height, s.z);
		}

		public Vector3 ViewportToScreenPoint(Vector3 v)
		{
			Rect r = pixelRect;
			return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(ScreenToViewportPoint(s)); }
		public Vector3 WorldToScreenPoint(Vector3 p) { return ViewportToScreenPoint(WorldToViewportPoint(p)); }

		// Starts at the camera's plane under the screen point and looks along +z.
		public Ray ScreenPointToRay(Vector3 s) { return new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, 0)), Vector3.forward); }

		/// <summary>
		/// Draws nothing in this stub, unlike Unity, which renders the camera's view at once;
		/// RenderWithShader likewise does nothing.
		/// </summary>
		public void Render() { }
		public void RenderWithShader(Shader shader, string replacementTag) { }

		// Unity's CopyFrom also moves this camera onto the other one.
		public void CopyFrom(Camera other)
		{
			orthographic = other.orthographic;
			orthographicSize = other.orthographicSize;
			cullingMask = other.cullingMask;
			clearFlags = other.clearFlags;
			backgroundColor = other.backgroundColor;
			targetTexture = other.targetTexture;
			transform.position = other.transform.position;
			transform.rotation = other.transform.rotation;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 and 96 dpi here and settable, unlike Unity, where width, height and
		/// dpi are read-only and report the real display.
		/// </summary>
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static float dpi { get; set; } = 96f;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}
}
