// template of JSON files
using System;
using UnityEngine;
namespace LordaVel {
/// <summary>
/// Serializable shape of the scene JSON; nested classes hold its nav meshes, layers, images and
/// mask anchor points.
/// </summary>
[System.Serializable]
public class PhotoshopScene {
	public string name;
	public float height;
	public float width;
	public NavMesh[] navMeshes;
	public Layer[] layers;
	public class Anchor {
		public float aX;
		public float aY;
	}
	public class NavMesh {
		public string name;
		public Anchor[] mask;
	}
	public class Layer {
		public string type;
		public string name;
		public float x;
		public float y;
		public Image[] images;
		/// <summary>
		/// True only if at least two images have a type containing "State". For example, types
		/// State, State, Layer give true, and State, Layer give false.
		/// </summary>
		public bool hasStates { get {
			if(images.Length < 2) { return false; }
			int cnt = 0;
			foreach(Image i in images) {
				if(i.type.Contains("State")) {
					cnt++;
				}
			}
			return cnt > 1;
		} }
	}
	public class Image {
		public string type;
		public string name;
		public string filename;
		public float x;
		public float y;
		public Anchor[] mask;
		public Anchor[] carve;
	}
}
}
