// Stands in for the Unity engine's script attributes (inspector and serialisation hints).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	public abstract class PropertyAttribute : Attribute { }

	public class TooltipAttribute : PropertyAttribute
	{
		public readonly string tooltip;
		public TooltipAttribute(string tooltip) { this.tooltip = tooltip; }
	}

	public class HeaderAttribute : PropertyAttribute
	{
		public readonly string header;
		public HeaderAttribute(string header) { this.header = header; }
	}

	public sealed class RangeAttribute : PropertyAttribute
	{
		public readonly float min, max;
		public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
	}

	public class TextAreaAttribute : PropertyAttribute { }

	// AddComponent adds the listed components first when they are missing.
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	public sealed class AddComponentMenu : Attribute
	{
		/// <summary>
		/// The menu name is dropped in this stub; Unity's attribute keeps it as componentMenu.
		/// </summary>
		public AddComponentMenu(string menuName) { }
	}
}

namespace UnityEngine.Serialization
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class FormerlySerializedAsAttribute : Attribute
	{
		/// <summary>
		/// The old name is dropped here, while Unity's attribute keeps it as oldName.
		/// </summary>
		public FormerlySerializedAsAttribute(string oldName) { }
	}
}

namespace UnityEngine.Assertions
{
	// Imported by the game, nothing in it is used.
	public static class Assert { }
}
