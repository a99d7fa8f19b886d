using System.Collections.Generic;
using UnityEngine;
namespace LordaVel {

public class PhotoshopGenerated : MonoBehaviour {

	/// <summary>
	/// False marks objects edited by hand, which the generator should leave alone.
	/// </summary>
	public bool updatable = true; // if updatableby generator script, false if changed in hand
	public string objectType;  // "Layer", "PolygonMask"
	public List<Sprite> sprites = new List<Sprite>();

	// CACHED SUBCOMPONENTS
	private SpriteRenderer _spriteRenderer;             // the rendered pixel data
	public SpriteRenderer spriteRenderer {
		get {
			if(_spriteRenderer==null) {
				_spriteRenderer = GetComponent<SpriteRenderer>();
			}
			return _spriteRenderer;
		}
	}
	private PolygonCollider2D _mask;                    // polygon collider with the mask for a mask-group
	public PolygonCollider2D mask {
		get {
			if(_mask==null) {
				_mask = GetComponent<PolygonCollider2D>();
			}
			return _mask;
		}
	}

	// in prefabs that are prepared for navigation - we are use the carve-revcursive method by Unity
	private MovementAreaCarve _carve;
	public MovementAreaCarve carve {
		get {
			if(_carve == null) {
				_carve = GetComponentInChildren<MovementAreaCarve>();
			}
			return _carve;
		}
	}

}
}
