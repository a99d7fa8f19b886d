// Stand-in for Unity's renderers, textures, materials, lights and particles: nothing is drawn, members keep their values.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public bool flipX;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class LineRenderer : Renderer
	{
		Vector3[] positions = new Vector3[0];

		public int positionCount
		{
			get { return positions.Length; }
			set { Array.Resize(ref positions, value); }
		}

		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
		public Vector3 GetPosition(int index) { return positions[index]; }

		// As in Unity, only the first positionCount points are taken.
		public void SetPositions(Vector3[] newPositions) { Array.Copy(newPositions, positions, Math.Min(newPositions.Length, positions.Length)); }
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class ParticleSystem : Component
	{
		float duration = 5, playStart;
		bool playing;

		public struct MainModule
		{
			internal ParticleSystem system;
			public float duration { get { return system.duration; } set { system.duration = value; } }
		}

		public MainModule main { get { return new MainModule { system = this }; } }

		public void Play() { playing = true; playStart = Time.time; }

		// Alive from Play until the duration has passed in game time; no particle lifetimes.
		public bool IsAlive() { return playing && Time.time - playStart < duration; }
	}

	public class Font : Object
	{
	}

	public class Shader : Object
	{
		/// <summary>
		/// Any name gives a new shader here, while Unity's Shader.Find returns null for a shader it
		/// cannot find.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public Shader shader;
		public Color color = Color.white;

		public Material(Shader shader) { this.shader = shader; }

		public void SetInt(string name, int value) { ints[name] = value; }
		public int GetInt(string name) { int v; ints.TryGetValue(name, out v); return v; }
		public void SetTexture(string name, Texture value) { textures[name] = value; }
		public Texture GetTexture(string name) { Texture t; textures.TryGetValue(name, out t); return t; }
	}

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }

		// Nothing is rendered, so there is nothing to read.
		public void ReadPixels(Rect source, int destX, int destY) { }

		// A black PNG of the texture's size: RGB, 8 bits, no filter.
		public byte[] EncodeToPNG()
		{
			var raw = new MemoryStream();
			using (var z = new ZLibStream(raw, CompressionLevel.Optimal, true))
			{
				byte[] row = new byte[1 + width * 3];
				for (int y = 0; y < height; y++)
					z.Write(row, 0, row.Length);
			}
			var png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			var ihdr = new byte[13];
			PutInt(ihdr, 0, width);
			PutInt(ihdr, 4, height);
			ihdr[8] = 8;
			ihdr[9] = 2;
			WriteChunk(png, "IHDR", ihdr);
			WriteChunk(png, "IDAT", raw.ToArray());
			WriteChunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		// Takes the size from a PNG header; false (texture unchanged) for anything else.
		public bool LoadImage(byte[] data)
		{
			// JPEG data gives false here, while Unity's LoadImage also decodes JPEG.
			if (data == null || data.Length < 24 || data[0] != 137 || data[1] != 80 || data[2] != 78 || data[3] != 71)
				return false;
			width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
			height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
			return true;
		}

		static void PutInt(byte[] b, int at, int v)
		{
			b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
		}

		static void WriteChunk(Stream s, string type, byte[] data)
		{
			var head = new byte[8];
			PutInt(head, 0, data.Length);
			for (int i = 0; i < 4; i++)
				head[4 + i] = (byte)type[i];
			var body = new byte[4 + data.Length];
			Array.Copy(head, 4, body, 0, 4);
			Array.Copy(data, 0, body, 4, data.Length);
			var crc = new byte[4];
			PutInt(crc, 0, (int)Crc32.Of(body));
			s.Write(head, 0, 8);
			s.Write(data, 0, data.Length);
			s.Write(crc, 0, 4);
		}
	}

	public enum RenderTextureFormat { Default }

	public class RenderTexture : Texture
	{
		public static RenderTexture active;

		/// <summary>
		/// The depth argument is ignored, and so is the format in the overload below; Unity uses
		/// them for the depth buffer and the pixel format.
		/// </summary>
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { }

		bool created;

		// The texture's memory is only a flag here.
		public bool Create() { return created = true; }
		public bool IsCreated() { return created; }
		public void Release() { created = false; }
		public void DiscardContents() { }
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		public Rect rect;

		/// <summary>
		/// The pivot is dropped here, while a Unity sprite keeps it.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect }; }
	}

	public static class Graphics
	{
		/// <summary>
		/// Both overloads leave dest unchanged, where Unity copies source into it, through mat in
		/// the second.
		/// </summary>
		public static void Blit(Texture source, RenderTexture dest) { }
		public static void Blit(Texture source, RenderTexture dest, Material mat) { }
	}

	// CRC-32 as PNG uses it (also gives Animator.StringToHash its numbers).
	static class Crc32
	{
		static uint[] table;

		public static uint Of(byte[] data)
		{
			if (table == null)
			{
				var t = new uint[256];
				for (uint n = 0; n < 256; n++)
				{
					uint c = n;
					for (int k = 0; k < 8; k++)
						c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
					t[n] = c;
				}
				table = t;
			}
			uint crc = 0xFFFFFFFF;
			foreach (byte b in data)
				crc = table[(crc ^ b) & 0xFF] ^ (crc >> 8);
			return crc ^ 0xFFFFFFFF;
		}
	}
}
