/*
 * Quotes strings and compares them character by character.
 */
using UnityEngine;
using System;

namespace LordaVel
{
	public static class StringUtil 
	{
		public static string Stringify(string word) 
		{
			if(string.IsNullOrEmpty(word)) return "\"\"";
			
			return '\"' + word.Replace("\"", "'") + '\"';
		}

		public static int Compare(string a, string b) 
		{
			int minLength = Mathf.Min( a.Length, b.Length );
			for(int i = 0; i != minLength; i++ ) 
			{
				if(a[i] != b[i]) return a[i] - b[i];
			}
			
			// Equal prefixes fall back to the length difference, so "ab" against "abc" gives -1; a
			// null argument throws.
			return a.Length - b.Length;
		}
	}
}
