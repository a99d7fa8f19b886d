/*
 * Controls which Spine attachments an entity's skeleton shows by sorting them into cloth groups of
 * clothes that share bone slots. The choice is persisted in the content entity's cloth stack and
 * the "skin" parasite. GenerateClothesStructure builds clothes and groups from the skeleton.
 * ActivateCloth sets slot attachments, optionally records them, and applies the activate and
 * deactivate rules that PopulateLookups builds from special. ReloadSetup runs on enable and after
 * a game loads: it resets every group and restores from the stack when the stack is not empty, or
 * reapplies the current selection. IncreaseSelected cycles a group while skipping disallowed
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

using Spine;
using Spine.Unity;

namespace LordaVel
{
    public class SkinChanger : MonoBehaviour
    {

        Entity _entity;

        public      Entity              entity            {
            get            {
                if (_entity == null)
                {
                    _entity = GetComponentInParent<Entity>();
                }
                return _entity;
            }
        }
        /// <summary>
        /// Skin names other than "default". GenerateClothesStructure appends to it without
        /// duplicates and never clears it.
        /// </summary>
        public      List<String>                    spineSkins = new List<String>();
        SkeletonUtility                 _skeleton;
        /// <summary>
        /// Maps an attachment name to its Cloth. An attachment found in several slots becomes one
        /// Cloth listing all of them.
        /// </summary>
        public      Dictionary<String, Cloth>       spineClothes = new Dictionary<String, Cloth>();
        public      List<Cloth>                     clothes = new List<Cloth>();
        public      List<ClothGroup>    clothesGroups = new List<ClothGroup>();
        public      List<String>        groupNames = new List<string>();
        public      bool                debug;
        public      List<ClothSpecial>  special = new List<ClothSpecial>();

        Parasite            _currentSkin;

        [HideInInspector]
        public      bool                allowEmptySlot = true;

		[HideInInspector]
		public		List<string>		forbiddenClothes = new List<string>();

        /// <summary>
        /// Both lookups are keyed by the selected group's name and yield the target groups. They
        /// are built once in Awake.
        /// </summary>
        ILookup<string, ClothGroup>     specialActivate;
        ILookup<string, ClothGroup>     specialDeactivate;
		public		
		SkeletonUtility skeleton
		{
			get
			{
				if (_skeleton == null)
				{
					_skeleton = GetComponent<SkeletonUtility>();
				}
				return _skeleton;
			}
			set
			{
				_skeleton = value;
			}
		}
        
        public string          currentSkin
        {
            get
            {
                // The "skin" parasite is resolved lazily and then cached.
                if (_currentSkin == null)
                {
                    _currentSkin = entity.contentEntity.GetOrAddParasite("skin");
                }
                return _currentSkin.Value;
            }

            set
            {
                // Only known Spine skins change the skeleton, but any value is stored in the
                // parasite.
                if (spineSkins.Contains(value))
                {
                    ChangeSpineSkin(value);
                }

                if (_currentSkin == null)
                {
                    _currentSkin = entity.contentEntity.GetOrAddParasite("skin");
                }
                _currentSkin.Value = value;
            }
        }

        public delegate void SkinChange(String skinName);
        /// <summary>
        /// Static, so handlers hear skin changes from every SkinChanger instance.
        /// </summary>
        public static event SkinChange ChangeSkin;


        #region Monobehaviour
        void Awake()
        {
            // Runs once, so later edits to special or to group order are not reflected in the
            // lookups.
            PopulateLookups();

            // Unsubscribing first keeps a single handler when both Awake and OnEnable subscribe.
            Content.Loaded -= _HanldeLoadedGame;
            Content.Loaded += _HanldeLoadedGame;

        }

        private void OnEnable()
        {
            Content.Loaded -= _HanldeLoadedGame;
            Content.Loaded += _HanldeLoadedGame;

            ReloadSetup();
        }

        private void OnDisable()
        {
            Content.Loaded -= _HanldeLoadedGame;
        }

        private void OnDestroy()
        {
            Content.Loaded -= _HanldeLoadedGame;
        }


        #endregion

        public void _HanldeLoadedGame(LoadedGameEventData data)
        {
            ReloadSetup();
        }


        /// <summary>
        /// Selects index 0 in every group and applies it without writing the stack or running the
        /// rules, giving a base outfit to restore onto. In generated groups index 0 is "Empty".
        /// </summary>
        void SetBaseClothesStructure()
        {
            foreach (ClothGroup group in clothesGroups)
            {
				group._selectedCloth = 0;
				ActivateCloth(group, group.selectedClothName, false, true);
            }
        }

        void ReloadSetup()
        {
            if (entity.contentEntity.ClothStack.stack.Count > 0)
            {
                SetBaseClothesStructure();
                foreach (ClothGroup group in clothesGroups)
                {
                    // A stored cloth that is missing from the group's list is ignored, and that
                    // group keeps its base cloth.
                    if (entity.contentEntity.ClothStack.HasSlot(group.name))
                    {
                        string cloth = entity.contentEntity.ClothStack.Get(group.name);
                        if (group.clothes.Contains(cloth))
                        {
                            group._selectedCloth = group.clothes.IndexOf(cloth);
                            // Passing stack true writes the same value back into the cloth stack.
                            ActivateCloth(group, cloth, true, true);
                        }
                    }
                }
            }
            else
            {
                // With an empty stack, the groups' current selections are applied without
                // recording them.
                ApplyClothSelection();
            }
        }

		public void ApplyClothSelection()
        {
			foreach (ClothGroup group in clothesGroups)
			{
                ActivateCloth(group, group.selectedClothName, false, true);
			}
        }

        private void PopulateLookups()
        {
            List<ClothSpecial> specialActivateList = new List<ClothSpecial>();
            List<ClothSpecial> specialDeactivateList = new List<ClothSpecial>();

            foreach (ClothSpecial clothSpecial in special)
            {
                if (clothSpecial.activate)
                {
                    specialActivateList.Add(clothSpecial);
                }
                else
                {
                    specialDeactivateList.Add(clothSpecial);
                }
            }

            // Every selectedGroupNum and targetGroupNum must be a valid index into clothesGroups
            // when Awake runs, or indexing throws.
            specialActivate = specialActivateList.ToLookup(m => clothesGroups[m.selectedGroupNum].name,
                m => clothesGroups[m.targetGroupNum]);

            specialDeactivate = specialDeactivateList.ToLookup(m => clothesGroups[m.selectedGroupNum].name,
                m => clothesGroups[m.targetGroupNum]);
        }


        /// <summary>
        /// Works in three steps: optionally record the cloth in the stack, apply the special rules
        /// unless ignoreDeactivate is set, and then set the attachments.
        /// </summary>
        public void ActivateCloth(ClothGroup clothGroup, string clothName, bool stack, bool ignoreDeactivate = false)
        {
            if (stack)
            {
                if (entity != null)
                {
                    entity.contentEntity.ClothStack.Set(clothGroup.name, clothName);
                }
                else
                {
                    // Without an Entity, the stack is found through ContentEntity.ByName using the
                    // parent GameObject's name.
                    ContentEntity.ByName[transform.parent.gameObject.name].ClothStack.Set(clothGroup.name, clothName);
                }
            }

            // PopulateLookups assigns both lookups together, so they are either both null or both
            // set.
            if (specialDeactivate != null || specialActivate != null)
            {
                if (!ignoreDeactivate)
                {
                    // Wearing a real cloth in a group with deactivate rules sets each target to
                    // index 0. Each target's own deactivate targets are then re-dressed at index 0
                    // if alwaysAllowEmpty, else 1, but only if they are at 0, are not the group
                    // being changed, and are not blocked by a currently selected cloth. Example:
                    // putting on a coat empties a jacket group, and groups the jacket rule had
                    // emptied get a cloth back.
                    if (clothName != "Empty" && specialDeactivate.Contains(clothGroup.name))
                    {
                        foreach (ClothGroup group in specialDeactivate[clothGroup.name])
                        {
                            group.selectedCloth = 0;
                            if (specialDeactivate.Contains(group.name))
                            {
                                foreach (ClothGroup specialDeactivatable in specialDeactivate[group.name])
                                {
                                    if (specialDeactivatable != clothGroup
                                        && specialDeactivatable.selectedCloth == 0
                                        && !specialDeactivatable.blockingClothes.AnyMatching<string>(currentClothes))
                                    {

                                        specialDeactivatable._selectedCloth = specialDeactivatable.alwaysAllowEmpty ? 0 : 1;

                                        ActivateCloth(specialDeactivatable, specialDeactivatable.clothes[specialDeactivatable._selectedCloth], true, true);
                                        Debug.LogError(specialDeactivatable.name + " reactivated because of " + group.name);
                                    }
                                }
                            }
                        }
                    }
                    else if (clothName == "Empty" && specialActivate.Contains(clothGroup.name))
                    {
                        foreach (ClothGroup group in specialActivate[clothGroup.name])
                        {
                            group.selectedCloth = 1;
                        }
                    }
                }
            }


            // Only this changer's own groups change attachments. Slots with no attachment of that
            // name keep their current one.
            if (clothesGroups.Contains(clothGroup))
            {
                if (ignoreDeactivate && debug)
                {
                    Debug.LogWarning(clothGroup.name + ": " + clothName);
                }
                foreach (string slot in clothGroup.boneSlots)
                {
                    if (skeleton.skeletonAnimation != null && skeleton.skeletonAnimation.Skeleton.GetAttachment(slot, clothName) != null)
                    {
                        skeleton.skeletonAnimation.Skeleton.SetAttachment(slot, clothName);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds clothes and groups from the skeleton's current skin, skipping slots whose name
        /// contains "_Default" and attachments named "Empty". A cloth joins every group whose slot
        /// list exactly equals its own, order included. A cloth matching none starts a new group of
        /// "Empty" plus that cloth. Example: A and B both in [Hat] share one group, and C in [Hat,
        /// Hair] gets its own.
        /// </summary>
        public void GenerateClothesStructure()
        {
            clothes.Clear();
            spineClothes.Clear();
            clothesGroups.Clear();

            foreach (Skin skin in skeleton.skeletonAnimation.Skeleton.Data.Skins)
            {
                if (skin.name != "default" && !spineSkins.Contains(skin.name))
                {
                    spineSkins.Add(skin.name);
                }
            }

            foreach (Spine.Slot slot in skeleton.skeletonAnimation.Skeleton.Slots)
            {
                List<string> attachments = new List<string>();
                int indexOfSlot = skeleton.skeletonAnimation.Skeleton.FindSlotIndex(slot.data.name);
                skeleton.skeletonAnimation.Skeleton.skin.FindNamesForSlot(indexOfSlot, attachments);

                if (!slot.Data.Name.Contains("_Default"))
                {
                    foreach (string attachment in attachments)
                    {
                        if (attachment != "Empty")
                        {
                            if (!spineClothes.ContainsKey(attachment))
                            {
                                Cloth cloth = new Cloth();
                                cloth.name = attachment;
                                cloth.boneSlots.Add(slot.Data.Name);
                                spineClothes.Add(cloth.name, cloth);
                                clothes.Add(cloth);
                            }
                            else
                            {
                                spineClothes[attachment].boneSlots.Add(slot.Data.Name);
                            }
                        }
                    }
                }
            }

            int unnamedGroups = 0;
            foreach (Cloth cloth in clothes)
            {
                bool added = false;
                foreach (ClothGroup clothGroup in clothesGroups)
                {
                    if (clothGroup.boneSlots.SequenceEqual(cloth.boneSlots))
                    {
                        clothGroup.clothes.Add(cloth.name);
                        added = true;
                    }
                }

                if (!added)
                {
                    unnamedGroups++;
                    ClothGroup newGroup = new ClothGroup();
                    newGroup.parent = this;
                    newGroup.name = "Group_" + unnamedGroups + "_RENAME";
                    // The new group shares the cloth's slot list rather than copying it.
                    newGroup.boneSlots = cloth.boneSlots;
                    newGroup.clothes.Add("Empty");
                    newGroup.clothes.Add(cloth.name);

                    clothesGroups.Add(newGroup);
                    groupNames.Add(newGroup.name);
                }
            }
        }


        /// <summary>
        /// Advances one step, then keeps stepping past blocked, forbidden, or disallowed "Empty"
        /// entries, for at most Count minus 1 extra steps. Example: [Empty, A, B] at A, with B
        /// blocked and empty not allowed: B is skipped, Empty is skipped, and the selection ends on
        /// A.
        /// </summary>
        public void IncreaseSelected(ClothGroup group)
        {
            group.selectedCloth = (group.selectedCloth + 1) % group.clothes.Count;

            // If it is blocked through another selection we want to skipp at this point.
            int steps = 1;
            while (steps < group.clothes.Count
                   && (group.blockedClothes.Contains(group.clothes[group.selectedCloth])
                   || (group.clothes[group.selectedCloth] == "Empty" && !allowEmptySlot && !group.alwaysAllowEmpty)
                   || forbiddenClothes.Contains(group.clothes[group.selectedCloth])

                   ))
            {
                group.selectedCloth = (group.selectedCloth + 1) % group.clothes.Count;
                steps++;
            }
        }

        /// <summary>
        /// Unknown skin names and a missing SkeletonAnimation are ignored. The static ChangeSkin
        /// event fires only after a real switch.
        /// </summary>
        public void ChangeSpineSkin(String skin)
        {
            if (spineSkins.Contains(skin) && skeleton.skeletonAnimation != null)
            {
                skeleton.skeletonAnimation.Skeleton.SetSkin(skin);

                if (ChangeSkin != null)
                {
                    ChangeSkin(skin);
                }
            }
        }

        /// <summary>
        /// Moves the group one place earlier in both clothesGroups and groupNames, so the two lists
        /// are assumed to be in step. The first group stays put.
        /// </summary>
        public void MoveClothGroupUp(ClothGroup group)
        {
            int currentIndex = clothesGroups.IndexOf(group);
            if (clothesGroups.Contains(group) && currentIndex > 0)
            {
                ClothGroup groupAtpos = clothesGroups[currentIndex];
                string groupNameAtPos = groupNames[currentIndex];
                clothesGroups.RemoveAt(currentIndex);
                groupNames.RemoveAt(currentIndex);
                clothesGroups.Insert(currentIndex - 1, groupAtpos);
                groupNames.Insert(currentIndex - 1, groupNameAtPos);
            }
        }

        /// <summary>
        /// Returns the first group with that name, or null if none matches.
        /// </summary>
        public ClothGroup ClothGroupByName(String name)
        {
            foreach (ClothGroup group in clothesGroups)
            {
                if (group.name == name)
                {
                    return group;
                }
            }
            return null;
        }

        public void FetchGroupNames()
        {
            groupNames.Clear();
            foreach (ClothGroup group in clothesGroups)
            {
                groupNames.Add(group.name);
            }
        }

        /// <summary>
        /// Builds a new list of each group's selected cloth name on every read. It is used for the
        /// blocking check in ActivateCloth.
        /// </summary>
        List<string> currentClothes
        {
            get
            {
                List<string> currentClothes = new List<string>();
                foreach (ClothGroup clothGroup in clothesGroups)
                {
                    currentClothes.Add(clothGroup.selectedClothName);
                }
                return currentClothes;
            }
        }
    }
}
