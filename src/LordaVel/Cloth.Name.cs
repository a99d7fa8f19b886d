/*
 * Extends the partial Cloth class with string constants whose values equal their identifiers, so
 * code names cloths and slots without retyping literals and a misspelt name fails to compile.
 */
namespace LordaVel
{
	public partial class Cloth
	{
		/// <summary>
		/// Names of cloth groups (slots) and cloths, as SetCloth takes them.
		/// </summary>
		public static class Name
		{
			/// <summary>
			/// Each value equals its identifier, so keep the two in step when adding or renaming
			/// one.
			/// </summary>
			public const string Card = "Card";
			public const string Chain = "Chain";
			public const string ClimbingGlove = "ClimbingGlove";
			public const string ClimbingLever01 = "ClimbingLever01";
			public const string Climbing_Descender = "Climbing_Descender";
			public const string Climbing_Harness = "Climbing_Harness";
			public const string Climbing_Lever = "Climbing_Lever";
			public const string Climbing_Rope = "Climbing_Rope";
			public const string Descender = "Descender";
			public const string Empty = "Empty";
			public const string Gloves = "Gloves";
			public const string Harness = "Harness";
			public const string Hat = "Hat";
			public const string Helmet = "Helmet";
			public const string Leash = "Leash";
			public const string Necklace = "Necklace";
			public const string RightHand = "RightHand";
			public const string Rope = "Rope";
		}
	}
}
