using System;
using System.Collections.Generic;
using UnityEngine;

namespace LordaVel
{
	/// <summary>
	/// A line of text said by a speaker, in the current language. The lines are read from the
	/// resource "SpokenLines/" + language, one row each: id, speaker, text. A line's voice clip,
	/// if any, is the audio resource "SpokenLines/" + language + "/" + id.
	/// </summary>
	public class SpokenLine
	{
		public static Dictionary<string, SpokenLine> ById = new Dictionary<string, SpokenLine>();

		/// <summary>
		/// Replaces all lines with those of Content.currentLanguage.
		/// </summary>
		public static void Load()
		{
			ById.Clear();
			string path = "SpokenLines/" + Content.currentLanguage;
			var rows = CSVFormat.ReadResources(path);
			if (rows == null)
				return;

			foreach (List<string> row in rows)
			{
				ById[row[0]] = new SpokenLine(path + "/" + row[0], row[1], row[2]);
			}
		}

		private readonly string audioPath;

		public readonly string speaker;
		public readonly string text;

		private SpokenLine(string audioPath, string speaker, string text)
		{
			this.audioPath = audioPath;
			this.speaker = speaker;
			this.text = text;
		}

		/// <summary>
		/// The entity named by speaker, null if there is none.
		/// </summary>
		public ContentEntity speakerEntity
		{
			get { return speaker; }
		}

		private AudioClip _audioClip;
		public AudioClip audioClip
		{
			get
			{
				if (_audioClip == null)
				{
					_audioClip = Resources.Load<AudioClip>(audioPath);
				}
				return _audioClip;
			}
		}

		/// <summary>
		/// Shows the line in the speaker's dialogue box; after runs when it is done. Without a
		/// box to show it in, after runs at once and the result is false.
		/// </summary>
		public bool Play(Action after)
		{
			ContentEntity entity = speakerEntity;
			if (entity == null || entity.dialogueBox == null)
			{
				Debug.LogWarning("No dialogue box for " + speaker + " to say: " + text);
				if (after != null)
					after();
				return false;
			}
			entity.dialogueBox.ShowLine(this, after);
			return true;
		}
	}
}
