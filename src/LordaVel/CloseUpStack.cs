using UnityEngine;
using System.Collections.Generic;
using LordaVel;

namespace LordaVel
{
// Triggers PlaceEvent for entities to be spawned.
public class CloseUpStack : MonoBehaviour, IDefaultAction
{

	[SerializeField] public List<SpawnInfo> Spawnables = new List<SpawnInfo>();
	
	private Entity entity
	{
		get
		{
			if (_entity == null)
			{
				_entity = GetComponent<Entity>();
			}
			return _entity;
		}
	}

	private Entity _entity;

	public bool IsRefill = true;
	
	public int MaximumSpawns = 1;
	
	public bool TriggerPlaceEvent = true;
	
	private int CurrentIndex = 0;
	
	private int NumberOfSpawns = 0;
	
	public bool actionActive { get { return enabled; } }
	public string description { get {return "closeup stack"; }}
	
	public Vector3 LocalSpawnPostion;
	public Vector3 SpawnPosition { get{ return transform.TransformPoint(LocalSpawnPostion); } }

	public MonoBehaviour component { get { return this; } }



	void Awake()
	{
		// Registers the spawnables with the room before any action places them.
		entity.room.Spawnables.AddRange(Spawnables);
	}

	
	public void DefaultAction()
	{
		// With refilling off, spawning stops once MaximumSpawns places were made.
		if (!IsRefill && NumberOfSpawns >= MaximumSpawns)
		{
			return; //No default action if it should not be spawn anymore.
		}
		
		// An empty Spawnables list throws here.
		bool couldPlace = entity.room.PlaceEntityIfPossible(Spawnables[CurrentIndex].entity.contentEntity, SpawnPosition, TriggerPlaceEvent);

		if (couldPlace)
		{
			// Advances only on success, so a blocked placement retries the same item; 3 items
			// cycle 0, 1, 2, 0.
			CurrentIndex = (CurrentIndex + 1) % Spawnables.Count; //should stay within the array limits
			NumberOfSpawns++;
		}
	}

	void OnDrawGizmos()
	{
		Gizmos.color = Color.green;
		Gizmos.DrawSphere(SpawnPosition, 0.5f);
	}
}
}
