// Stand-in for the Spine runtime's skeleton model: slots, skins and attachments as plain data that a scene builder fills.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Spine
{
	// As in Spine: the array and count are open (and copied when an object is cloned).
	public class ExposedList<T> : IEnumerable<T>
	{
		public T[] Items = new T[0];
		public int Count;

		public void Add(T item)
		{
			if (Count == Items.Length)
				Array.Resize(ref Items, Math.Max(4, Count * 2));
			Items[Count++] = item;
		}

		public IEnumerator<T> GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return Items[i];
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class Attachment
	{
		public string Name { get; private set; }

		public Attachment(string name) { Name = name; }
	}

	public class SlotData
	{
		public string name;
		// The attachment the slot shows in the setup pose, or null.
		public string attachmentName;

		public SlotData(string name) { this.name = name; }

		public string Name { get { return name; } }
	}

	public class Slot
	{
		public SlotData data;
		public Attachment Attachment;

		public Slot(SlotData data) { this.data = data; }

		public SlotData Data { get { return data; } }
	}

	public class Skin
	{
		public string name;
		readonly Dictionary<KeyValuePair<int, string>, Attachment> attachments = new Dictionary<KeyValuePair<int, string>, Attachment>();

		public Skin(string name) { this.name = name; }

		public void AddAttachment(int slotIndex, string name, Attachment attachment) { attachments[new KeyValuePair<int, string>(slotIndex, name)] = attachment; }

		public Attachment GetAttachment(int slotIndex, string name)
		{
			Attachment a;
			attachments.TryGetValue(new KeyValuePair<int, string>(slotIndex, name), out a);
			return a;
		}

		// Adds the names of the attachments this skin holds for the slot.
		public void FindNamesForSlot(int slotIndex, List<string> names)
		{
			foreach (var key in attachments.Keys)
				if (key.Key == slotIndex)
					names.Add(key.Value);
		}

		// On a skin change, slots showing an attachment of the old skin get the new skin's attachment of the same
		// name. Compared by name, as a cloned object's skeleton holds copies.
		internal void AttachAll(Skeleton skeleton, Skin oldSkin)
		{
			foreach (var entry in oldSkin.attachments)
			{
				Slot slot = skeleton.Slots.Items[entry.Key.Key];
				if (slot.Attachment != null && slot.Attachment.Name == entry.Value.Name)
				{
					Attachment a = GetAttachment(entry.Key.Key, entry.Key.Value);
					if (a != null)
						slot.Attachment = a;
				}
			}
		}
	}

	public class SkeletonData
	{
		public ExposedList<SlotData> Slots = new ExposedList<SlotData>();
		public ExposedList<Skin> Skins = new ExposedList<Skin>();
		public Skin DefaultSkin;

		public Skin FindSkin(string skinName)
		{
			foreach (Skin s in Skins)
				if (s.name == skinName)
					return s;
			return null;
		}

		public int FindSlotIndex(string slotName)
		{
			for (int i = 0; i < Slots.Count; i++)
				if (Slots.Items[i].name == slotName)
					return i;
			return -1;
		}
	}

	public class Skeleton
	{
		public Skin skin;
		public bool FlipX;

		public Skeleton(SkeletonData data)
		{
			Data = data;
			Slots = new ExposedList<Slot>();
			foreach (SlotData d in data.Slots)
				Slots.Add(new Slot(d));
		}

		public SkeletonData Data { get; private set; }
		public ExposedList<Slot> Slots { get; private set; }
		public Skin Skin { get { return skin; } set { SetSkin(value); } }

		public int FindSlotIndex(string slotName) { return Data.FindSlotIndex(slotName); }

		public void SetSkin(string skinName)
		{
			Skin s = Data.FindSkin(skinName);
			if (s == null)
				throw new ArgumentException("Skin not found: " + skinName, "skinName");
			SetSkin(s);
		}

		// As in Spine: from no skin, each slot takes the new skin's attachment named in its setup pose.
		public void SetSkin(Skin newSkin)
		{
			if (newSkin != null)
			{
				if (skin != null)
					newSkin.AttachAll(this, skin);
				else
					for (int i = 0; i < Slots.Count; i++)
					{
						string name = Slots.Items[i].data.attachmentName;
						Attachment a = name == null ? null : newSkin.GetAttachment(i, name);
						if (a != null)
							Slots.Items[i].Attachment = a;
					}
			}
			skin = newSkin;
		}

		// From the skin, else the default skin; null if neither has it.
		public Attachment GetAttachment(string slotName, string attachmentName)
		{
			int index = FindSlotIndex(slotName);
			Attachment a = skin != null ? skin.GetAttachment(index, attachmentName) : null;
			if (a == null && Data.DefaultSkin != null)
				a = Data.DefaultSkin.GetAttachment(index, attachmentName);
			return a;
		}

		// A null name clears the slot; an unknown slot or attachment throws, as in Spine.
		public void SetAttachment(string slotName, string attachmentName)
		{
			int index = FindSlotIndex(slotName);
			if (index < 0)
				throw new Exception("Slot not found: " + slotName);
			Attachment a = null;
			if (attachmentName != null)
			{
				a = GetAttachment(slotName, attachmentName);
				if (a == null)
					throw new Exception("Attachment not found: " + attachmentName + ", for slot: " + slotName);
			}
			Slots.Items[index].Attachment = a;
		}
	}
}
