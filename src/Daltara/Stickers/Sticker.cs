using UnityEngine;
using System.Collections.Generic;

namespace Daltara.Stickers
{
	/// <summary>
	/// Size of stickers supported by this system.
	/// </summary>
	[System.Serializable]
	public enum StickerSize
	{
		Small,
		Medium,
		Large
	}
	
	/// <summary>
	/// Represents a single sticker asset.
	/// </summary>
	public class Sticker : ScriptableObject
	{
	  public string Name;
		public int Repetitions;
		public int Index;
		public bool Sequence;
		public List<Texture2D> Frames;
		public int Fps = 15;

		/// <summary>
		/// Copies values from given sticker into this object instance.
		/// </summary>
		/// <param name="sticker">Sticker to copy from.</param>
	  public void CopyFrom(Sticker sticker, int i) {

			name = sticker.Name;
			Name = sticker.Name;
			Fps = sticker.Fps;
			Repetitions = sticker.Repetitions;
			Index = i;
			Sequence = sticker.Sequence;
			Frames = sticker.Frames;
		}
	}
}
