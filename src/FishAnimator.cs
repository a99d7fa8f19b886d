using UnityEngine;
using System;

using LordaVel;

[RequireComponent(typeof(BoxCollider2D))]
public class FishAnimator : MonoBehaviour {
	public Entity[] fishes;
	public float maxDelay;
	BoxCollider2D _swimArea;
	BoxCollider2D swimArea {
		get {
			if(_swimArea==null) {
				_swimArea = GetComponent<BoxCollider2D>();
			}
			return _swimArea;
		}
	}

	void Start()
	{
		foreach (var item in fishes) {
			MoveToRandom(item);
		}

	}

	void MoveToRandom(Entity fish)
	{
		// Each fish starts after a random delay below maxDelay, and waits another random delay
		// after each move, so the fish stay out of step.
		float delay = UnityEngine.Random.Range(0, maxDelay);
		LordaVel.Content.Instance.Delayed(delay, () =>
			{
				// The delayed callback can outlive this object; a destroyed Unity object compares
				// equal to null.
				if(this==null) return;
				var point = RandomPoint();
				var overlaps = Physics2D.OverlapPointAll(point);

				// Retries until the first collider hit is the swim area or there is at most one hit. This can
				// loop forever if no such point exists.
				while (overlaps.Length > 1 && overlaps[0] != swimArea)
				{
					
					point = RandomPoint();
					overlaps = Physics2D.OverlapPointAll(point);

				}

				// The completion callback starts the next delayed move, so each fish keeps
				// wandering.
				fish.contentEntity.MoveTo(point, true, () => {MoveToRandom(fish);} );
			});
		
	}

	Vector3 RandomPoint()
	{
		var x = UnityEngine.Random.Range(transform.position.x - swimArea.size.x / 2, transform.position.x + swimArea.size.x / 2);
		var y = UnityEngine.Random.Range(transform.position.y - swimArea.size.y / 2, transform.position.y + swimArea.size.y / 2);
		return new Vector3(x, y, 0);
	}
}
