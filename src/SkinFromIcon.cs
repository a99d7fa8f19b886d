/*
 * Sets the entity's Spine skin to its content entity's IconBaseName at Start and on each enable,
 * but only when the skin changer lists that name.
 */
using System;
using UnityEngine;
using LordaVel;

public class SkinFromIcon : MonoBehaviour
{
	LordaVel.Entity _entity;

	private		Entity	entity
	{
		get
		{
			if (_entity == null)
			{
				_entity = this.GetComponent<Entity>();
			}
			return _entity;
		}
	}

	void Start ()
    {
        SyncSelectedSkin();
	}

    void OnEnable()
    {
        SyncSelectedSkin();

    }

    void SyncSelectedSkin()
    {
        // Otherwise the skin is left unchanged, e.g. when the name is empty or not in spineSkins.
        if (entity != null &&
            entity.skinChanger != null &&
            !string.IsNullOrEmpty(entity.contentEntity.IconBaseName) &&
            entity.skinChanger.spineSkins.Contains(entity.contentEntity.IconBaseName))
        {
            entity.skinChanger.currentSkin = entity.contentEntity.IconBaseName;
        }
    }
}
