// Stands in for the Unity engine's Transform: hierarchy and pose (world values through the parent chain).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform _parent;
		internal List<Transform> _children = new List<Transform>();
		internal Vector3 _localPosition;
		internal Quaternion _localRotation = Quaternion.identity;
		internal Vector3 _localScale = Vector3.one;

		protected internal Transform() { }

		public Vector3 localPosition { get { return _localPosition; } set { _localPosition = value; } }
		public Quaternion localRotation { get { return _localRotation; } set { _localRotation = value; } }
		public Vector3 localScale { get { return _localScale; } set { _localScale = value; } }

		public Vector3 position
		{
			get { return _parent is null ? _localPosition : _parent.TransformPoint(_localPosition); }
			set { _localPosition = _parent is null ? value : _parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return _parent is null ? _localRotation : _parent.rotation * _localRotation; }
			set { _localRotation = _parent is null ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return _localRotation.eulerAngles; } set { _localRotation = Quaternion.Euler(value); } }

		/// <summary>
		/// Only the local scales are multiplied along the chain; Unity's lossyScale also reflects
		/// parent rotations when scales are not uniform.
		/// </summary>
		public Vector3 lossyScale { get { return _parent is null ? _localScale : Mul(_parent.lossyScale, _localScale); } }

		static Vector3 Mul(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		static float Div(float a, float b) { return b == 0 ? 0 : a / b; }
		static Vector3 Div(Vector3 a, Vector3 b) { return new Vector3(Div(a.x, b.x), Div(a.y, b.y), Div(a.z, b.z)); }

		public Vector3 TransformPoint(Vector3 position)
		{
			var p = _localPosition + _localRotation * Mul(_localScale, position);
			return _parent is null ? p : _parent.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 position)
		{
			var p = _parent is null ? position : _parent.InverseTransformPoint(position);
			return Div(Quaternion.Inverse(_localRotation) * (p - _localPosition), _localScale);
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public void Rotate(Vector3 eulers) { _localRotation = _localRotation * Quaternion.Euler(eulers); }

		// Forward axis to the target, up axis as near worldUp as it can be.
		public void LookAt(Transform target, Vector3 worldUp)
		{
			var f = (target.position - position).normalized;
			var r = Vector3.Cross(worldUp, f).normalized;
			if (f.sqrMagnitude == 0 || r.sqrMagnitude == 0) return;
			var u = Vector3.Cross(f, r);
			// The rotation whose matrix has the columns r, u, f.
			float t = r.x + u.y + f.z, s;
			if (t > 0)
			{
				s = Mathf.Sqrt(t + 1) * 2;
				rotation = new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			else if (r.x > u.y && r.x > f.z)
			{
				s = Mathf.Sqrt(1 + r.x - u.y - f.z) * 2;
				rotation = new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			else if (u.y > f.z)
			{
				s = Mathf.Sqrt(1 + u.y - r.x - f.z) * 2;
				rotation = new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			else
			{
				s = Mathf.Sqrt(1 + f.z - r.x - u.y) * 2;
				rotation = new Quaternion((f.x + r.z) / s, (f.y + u.z) / s, s / 4, (r.y - u.x) / s);
			}
		}

		// Hierarchy ---------------------------------------------------------------------------------

		public Transform parent { get { return _parent; } set { SetParent(value, true); } }

		public void SetParent(Transform parent) { SetParent(parent, true); }

		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (ReferenceEquals(p, _parent)) return;
			if (!(p is null) && p.IsChildOf(this))
			{
				Debug.LogError("Cannot make a transform a child of itself or of its own child.");
				return;
			}
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			var rootGo = root._gameObject;
			if (!(_parent is null)) _parent._children.Remove(this);
			_parent = p;
			if (!(p is null)) p._children.Add(this);
			else
			{
				// A new root stays in the scene (or asset) it was part of.
				_gameObject._scene = rootGo._scene;
				_gameObject._asset = rootGo._asset;
			}
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
				_localScale = p is null ? scale : Div(scale, p.lossyScale);
			}
			GameObject.RefreshTree(_gameObject);
		}

		public Transform root { get { var t = this; while (!(t._parent is null)) t = t._parent; return t; } }

		public int childCount { get { return _children.Count; } }

		public Transform GetChild(int index) { return _children[index]; }

		// Direct children by name; '/' separates the names of a path. Inactive children are found too.
		public Transform Find(string n)
		{
			var t = this;
			foreach (var part in n.Split('/'))
			{
				if (part.Length == 0) continue;
				t = t._children.Find(c => c._gameObject._name == part);
				if (t is null) return null;
			}
			return t;
		}

		public bool IsChildOf(Transform parent)
		{
			for (var t = this; !(t is null); t = t._parent) if (ReferenceEquals(t, parent)) return true;
			return false;
		}

		/// <summary>
		/// Every root gives 0 here; in Unity a root's index is its place among the scene's root
		/// objects.
		/// </summary>
		public int GetSiblingIndex() { return _parent is null ? 0 : _parent._children.IndexOf(this); }

		public void SetSiblingIndex(int index)
		{
			// Roots are never reordered here, unlike Unity, which moves a root among the scene's
			// root objects.
			if (_parent is null) return;
			var list = _parent._children;
			list.Remove(this);
			list.Insert(Mathf.Clamp(index, 0, list.Count), this);
		}

		public void SetAsFirstSibling() { SetSiblingIndex(0); }
		public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

		public IEnumerator GetEnumerator() { return _children.ToArray().GetEnumerator(); }
	}
}
