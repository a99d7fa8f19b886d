/*
 * Changes one scene entity, or every member of a category, as a script step: the fields say what
 * to change, and DoAction applies all requested changes in one pass. Fields are filled in the
 * inspector or through the chainable builder members. Several of these are properties whose getter
 * sets a flag and returns the same task, so scripts can write chains such as
 * .enable.switchOn.anim("wave"). Nearly every setting has a DontSet or empty default that leaves
 * the entity untouched. Only a played animation with waitForAnimation makes the task wait:
 * DoAction raises isWaitingForAnimation, the animation callback HandleEndOfAnimation lowers it,
 * and WaitForFinish polls it once per frame.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using LordaVel.Util;

namespace LordaVel.Scripting
{
    [System.Serializable]
    public class ModifyEntity : Task
    {
        /// <summary>
        /// Stack and Unstack call StackCloths or UnStackCloths before any ClothesToSet entries are
        /// applied.
        /// </summary>
        public enum ClothStackActionType {
            DontSet,
            Stack,
            Unstack
        }

        /// <summary>
        /// One slot/clothes pair; entries run in list order, so a later entry for the same slot is
        /// applied after an earlier one.
        /// </summary>
        [System.Serializable]
        public class ClothesToSetEntry
        {
            [Tooltip("The slot that should be affected.")]
            public string slot;
            [Tooltip("The clothes to set on this slot.")]
            public string clothes;

            public ClothesToSetEntry (string slot, string clothes)
            {
                this.slot = slot;
                this.clothes = clothes;
            }
        }

        /// <summary>
        /// These tri-state enums, like ShadowState below, use DontSet as their first member and so
        /// as the default, meaning DoAction does not touch that property.
        /// </summary>
        public enum AllowedState
        {
            DontSet,
            Allowed,
            Denied,
        }

        public enum EnableState
        {
            DontSet,
            Enable,
            Disable,
        }

        public enum SwitchState
        {
            DontSet,
            On,
            Off,
        }

        public enum ShadowState
        {
            DontSet,
            On,
            Off
        }

        /// <summary>
        /// Left and Right turn the entity toward a point one unit to that side of its own position;
        /// Target uses lookAtTarget.
        /// </summary>
        public enum LookAtDirection
        {
            DontSet,
            Target,
            Left,
            Right,
        }

        /// <summary>
        /// Resolved in DoAction first as an entity, then as a category; if neither matches, the
        /// task changes nothing.
        /// </summary>
        [EntityOrCategoryName]
        [Tooltip("The target entity affected by the task")]
        public string target;
        /// <summary>
        /// Null or empty leaves the state unchanged.
        /// </summary>
        [Tooltip("The state to set on the target")]
        public string setState;
        [Tooltip("If checked the Action will call ForceUnsnap on the target")]
        public bool forceUnsnapOnEntity;
        [Tooltip("Determines if and how the Enabled state of the target entity should be set.")]
        public EnableState setEnabled;
        [Tooltip("Determines if and how the IsDefaultActionAllowed state of the target entity should be set.")]
        public AllowedState setDefaultInteraction;
        [Tooltip("Determines if and how the IsSwitchedOn state of the target entity should be set.")]
        public SwitchState setSwitchState;
        [Tooltip("Determines if and how the shadow of the target entity should be set.")]
        public ShadowState shadow = ShadowState.DontSet;
        [Tooltip("If checked the newSkeletonZSpacingValue will be set as the zSpacing value of the Spine Skeleton")]
        public bool setSkeletonZSpacing;
        [Tooltip("If setSkeletonZSpacing is set this value will be set as the new zSpacing value of the Spine Skeleton.")]
        public float newSkeletonZSpacingValue = 0;
        [Tooltip("Determines If and how the Target Entities Facing direction should be affected by the task.")]
        public LookAtDirection lookAtDirection;
        [Tooltip("If lookAtDirection is set to Target this will be used as the target.")]
        public string lookAtTarget;
        [Tooltip("Determines If and how the Target Entities cloth stack should be affected by the task.")]
        public ClothStackActionType clothesStack = ClothStackActionType.DontSet;

        [Header("Animations")]
        [Tooltip("The animation to start on this Entity.")]
        public string playAnimation;
        [Tooltip("If checked the Task will wait for the animation to finish. Make sure the Mechinim Controller has the AnimationCallback Component so the taks will notice the callback.")]
        public bool waitForAnimation;

        /// <summary>
        /// Runtime flag only: raised in DoAction when the animation starts and cleared by
        /// HandleEndOfAnimation.
        /// </summary>
        private bool isWaitingForAnimation = false;

        [RoomName, SerializeField, Tooltip("Rooms that should be set to be allowed after this task occured.")] 
        public List<string> setRoomsAllowed = new List<string>();
        [RoomName, SerializeField, Tooltip("Rooms that should be set to be denied after this task occured.")] 
        public List<string> setRoomsDenied = new List<string>();
        /// <summary>
        /// Applied to entities only; ignored when target names a category.
        /// </summary>
        [SerializeField, Tooltip("A list of cloths that should be set when this task occures.")] 
        public List<ClothesToSetEntry> ClothesToSet = new List<ClothesToSetEntry>();
        [SerializeField, Tooltip("List of Triggers to be set in the animator when this task occours")]
        public List<string> animatorTriggersToSet = new List<string>();

        [System.Serializable]
        public class AnimatorBoolValue {
            [Tooltip("Name of the Animator bool that should be set.")]
            public string name;
            [Tooltip("Value the animator bool should be set to.")]
            public bool value;

            public AnimatorBoolValue(string name, bool value)
            {
                this.name = name;
                this.value = value;
            }
        }

        /// <summary>
        /// Entity only as well; a category target skips these without an error, unlike triggers.
        /// </summary>
        [SerializeField, Tooltip("List of Booleans to be set in the animator when this task occours")]
        public List<AnimatorBoolValue> animatorBoolsToSet = new List<AnimatorBoolValue>();

        public ModifyEntity()
        {
        }

        public override string description {
            get {
                return "modify '" + target;
            }
        }

        public ModifyEntity state(string stateToSet)
        {
            setState = stateToSet;
            return this;
        }

        /// <summary>
        /// Getter with a side effect: merely reading forceUnsnap marks the task, which lets it sit
        /// in a chain without parentheses.
        /// </summary>
        public ModifyEntity forceUnsnap
        {
            get { 
                forceUnsnapOnEntity = true;
                return this;
            }
        }

        public ModifyEntity enable
        {
            get { 
                setEnabled = EnableState.Enable;
                return this;
            }
        }

        public ModifyEntity disable
        {
            get { 
                setEnabled = EnableState.Disable;
                return this;
            }
        }
            

        public ModifyEntity allowDefault
        {
            get { 
                setDefaultInteraction = AllowedState.Allowed;
                return this;
            }
        }

        public ModifyEntity denyDefault
        {
            get { 
                setDefaultInteraction = AllowedState.Denied;
                return this;
            }
        }

        public ModifyEntity switchOn
        {
            get { 
                setSwitchState = SwitchState.On;
                return this;
            }
        }

        public ModifyEntity switchOff
        {
            get { 
                setSwitchState = SwitchState.Off;
                return this;
            }
        }

        public ModifyEntity showShadow
        {
            get { 
                shadow = ShadowState.On;
                return this;
            }
        }

        public ModifyEntity hideShadow
        {
            get { 
                shadow = ShadowState.Off;
                return this;
            }
        }

        /// <summary>
        /// Takes a double so a plain literal such as 0.01 can be passed; it is stored as a float
        /// and also turns on setSkeletonZSpacing.
        /// </summary>
        public ModifyEntity skeletonZSpacing(double value)
        {
            setSkeletonZSpacing = true;
            newSkeletonZSpacingValue = (float)value;
            return this;
        }

        /// <summary>
        /// Appends, so repeated calls accumulate and duplicates are kept.
        /// </summary>
        public ModifyEntity allowRooms(params string[] rooms)
        {
            setRoomsAllowed.AddRange (rooms);
            return this;
        }

        public ModifyEntity denyRooms(params string[] rooms)
        {
            setRoomsDenied.AddRange (rooms);
            return this;
        }

        /// <summary>
        /// The name is tried as an entity first and, failing that, passed to LookAtObject.
        /// </summary>
        public ModifyEntity lookAt(string target)
        {
            lookAtDirection = LookAtDirection.Target;
            lookAtTarget = target;
            return this;
        }
        public ModifyEntity lookLeft
        {
            get {
                lookAtDirection = LookAtDirection.Left;
                return this;   
            }
        }
        public ModifyEntity lookRight
        {
            get {
                lookAtDirection = LookAtDirection.Right;
                return this;   
            }
        }

        public ModifyEntity stackCloths
        {
            get {
                clothesStack = ClothStackActionType.Stack;
                return this;
            }
        }

        public ModifyEntity unstackCloths
        {
            get {
                clothesStack = ClothStackActionType.Unstack;
                return this;
            }
        }

        /// <summary>
        /// Adds rather than replaces; see ClothesToSetEntry for ordering.
        /// </summary>
        public ModifyEntity setClothes(string slot, string clothes)
        {
            ClothesToSet.Add (new ClothesToSetEntry (slot, clothes));
            return this;
        }

        /// <summary>
        /// Plays without holding up the script, unlike anim.
        /// </summary>
        public ModifyEntity startAnim(string anim)
        {
            playAnimation = anim;
            waitForAnimation = false;
            return this;
        }

        /// <summary>
        /// Waits for the animation; follow with dontWait to clear the flag, since calling dontWait
        /// first is undone by anim.
        /// </summary>
        public ModifyEntity anim(string anim)
        {
            playAnimation = anim;
            waitForAnimation = true;
            return this;
        }

        public ModifyEntity dontWait {
            get {
                waitForAnimation = false;
                return this;
            }
        }

        public ModifyEntity animTrigger(params string[] triggers)
        {
            animatorTriggersToSet.AddRange (triggers);
            return this;
        }

        public ModifyEntity animBool(string name, bool value)
        {
            animatorBoolsToSet.Add (new AnimatorBoolValue (name, value));
            return this;
        }

        /// <summary>
        /// Shorthand for animBool(name, true) on each name; entries are applied in list order, so a
        /// later entry for the same bool is set after an earlier one.
        /// </summary>
        public ModifyEntity animBoolTrue(params string[] animBools)
        {
            foreach (string animBool in animBools) {
                animatorBoolsToSet.Add (new AnimatorBoolValue (animBool, true));   
            }
            return this;
        }

        public ModifyEntity animBoolFalse(params string[] animBools)
        {
            foreach (string animBool in animBools) {
                animatorBoolsToSet.Add (new AnimatorBoolValue (animBool, false));   
            }
            return this;
        }

        /// <summary>
        /// Passed as the completion callback to e.Animation; clearing the flag lets WaitForFinish
        /// end on its next frame.
        /// </summary>
        public void HandleEndOfAnimation()
        {
            isWaitingForAnimation = false;
        }

        /// <summary>
        /// True only when there is an animation and waiting was requested; every other change in
        /// DoAction happens immediately.
        /// </summary>
        public override bool needsWaiting {
            get {
                return !string.IsNullOrEmpty (playAnimation) && waitForAnimation;
            }
        }

        public override TaskDurationType timingType {
            get {
                if (needsWaiting) {
                    return TaskDurationType.Fixed;
                } else {
                    return TaskDurationType.Instant;
                }
            }
        }

        public override void DoAction ()
        {
            // Assigning the string converts it through an implicit conversion; a null result sends
            // control to the category branch.
            ContentEntity e = target;
            if (e != null) {
                // The stack change runs before the individual SetCloth calls, so those calls come
                // after it.
                if (clothesStack == ClothStackActionType.Stack) {
                    e.StackCloths ();
                } else if (clothesStack == ClothStackActionType.Unstack) {
                    e.UnStackCloths ();
                }
                foreach (var entry in ClothesToSet) {
                    e.SetCloth(entry.slot, entry.clothes);
                }
                if (lookAtDirection != LookAtDirection.DontSet) {
                    if (lookAtDirection == LookAtDirection.Left) {
                        e.LookAt(e.position + Vector3.left);
                    } else if (lookAtDirection == LookAtDirection.Right) {
                        e.LookAt(e.position + Vector3.right);
                    } else {
                        // Target mode: an entity named lookAtTarget wins; otherwise the same
                        // string is handed to LookAtObject.
                        ContentEntity look = lookAtTarget;
                        if (look != null) {
                            e.LookAt(look);
                        } else {
                            e.LookAtObject(lookAtTarget);
                        }
                    }
                }
                
                if (forceUnsnapOnEntity) {
                    e.ForceUnsnap ();
                }

                if (!string.IsNullOrEmpty(setState)) {
                    e.state = setState;
                }
                if (!string.IsNullOrEmpty(playAnimation)) {
                    if (waitForAnimation) {
                        // The flag is raised before e.Animation so a callback fired during that
                        // call still clears it; raising it afterwards could leave WaitForFinish
                        // waiting forever.
                        isWaitingForAnimation = true;
                        e.Animation (playAnimation, HandleEndOfAnimation);
                    } else {
                        e.Animation (playAnimation);
                    }
                }

                if (animatorTriggersToSet != null) {
                    foreach (var animTrigger in animatorTriggersToSet) {
                        e.AnimationTrigger (animTrigger);
                    }    
                }

                if (animatorBoolsToSet != null) {
                    foreach (AnimatorBoolValue props in animatorBoolsToSet) {
                        e.AnimationBool (props.name, props.value);
                    }    
                }

                if (setDefaultInteraction == AllowedState.Allowed) {
                    e.AllowDefault ();
                } else if (setDefaultInteraction == AllowedState.Denied) {
                    e.DenyDefault ();
                }
                    

                if (setEnabled == EnableState.Enable) {
                    e.Enable ();
                } else if (setEnabled == EnableState.Disable) {
                    e.Disable ();
                }

                if (setSwitchState == SwitchState.On) {
                    e.SwitchOn ();
                } else if (setSwitchState == SwitchState.Off) {
                    e.SwitchOff ();
                }

                // Denied rooms are removed before allowed rooms are added, so for a room in both
                // lists the AddAllowedRoom call comes last.
                if (setRoomsDenied != null) {
                    foreach (var room in setRoomsDenied) {
                        e.RemoveAllowedRoom (room);
                    }
                }
                if (setRoomsAllowed != null) {
                    foreach (var room in setRoomsAllowed) {
                        e.AddAllowedRoom (room);
                    }
                }

                // Logs an error and skips the step instead of throwing when there is no skeleton
                // animator, so the shadow step after it still runs.
                if(setSkeletonZSpacing) {
                    if(e.entity == null || e.entity.skeletonAnimator == null) {
                        Debug.LogError(string.Format("No SkeletonAnimator found on '{0}'", target));
                    } else {
                        e.entity.skeletonAnimator.zSpacing = newSkeletonZSpacingValue;
                    }
                }

                //set shadow state
                if (shadow != ShadowState.DontSet)
                {
                    e.shadowVisible = (shadow == ShadowState.On);
                }
            } 
            else
            {
                // Category branch: the same name converted to an EntityCategory; only state,
                // unsnap, default interaction, enabled and switch state are applied here.
                EntityCategory cat = target;
                if(cat != null) 
                {
                    if (!string.IsNullOrEmpty(setState)) {
                        cat.state = setState;
                    }

                    if (forceUnsnapOnEntity) {
                        cat.ForceUnsnap ();
                    }
                    
                    if (setDefaultInteraction == AllowedState.Allowed) {
                        cat.AllowDefault ();
                    } else if (setDefaultInteraction == AllowedState.Denied) {
                        cat.DenyDefault ();
                    }
                    
                    if (setEnabled == EnableState.Enable) {
                        cat.Enable ();
                    } else if (setEnabled == EnableState.Disable) {
                        cat.Disable ();
                    }
                    
                    if (setSwitchState == SwitchState.On) {
                        // Categories expose the switch as the IsSwitchedOn property rather than
                        // SwitchOn/SwitchOff methods.
                        cat.IsSwitchedOn = true;
                    } else if (setSwitchState == SwitchState.Off) {
                        cat.IsSwitchedOn = false;
                    }

                    // Animation and triggers are reported as errors; clothes, looking, bools,
                    // rooms, z-spacing and shadow are skipped silently.
                    if (!string.IsNullOrEmpty(playAnimation)) {
                        Debug.LogError("Can not Play Animation on Category");
                    }

                    if (animatorTriggersToSet.Count > 0) {
                        Debug.LogError("Can not set Animaition triggers on category");
                    }
                }
            }
        }

        /// <summary>
        /// When nothing waits (no animation, no matching target, or dontWait) the flag is already
        /// false, so this ends on its first step; it only ever reports success.
        /// </summary>
        public override IEnumerator WaitForFinish (MonoBehaviour context, TaskDoneCallback done)
        {
            while (isWaitingForAnimation) {
                yield return null;
            }

            if (done != null) {
                done.Invoke (true, this);
            }
        }
    }
}
