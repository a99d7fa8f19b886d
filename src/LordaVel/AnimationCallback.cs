/*
 * Lets code queue one-shot callbacks that run when a given Animator enters or leaves a named
 * state. AddOnEnter and AddOnExit hash the state name into an AnimationKey and append the action
 * to a static list for that key. This StateMachineBehaviour sits on animator states and builds the
 * same key from the animator and the state's short name hash. It then runs the queued actions once
 * and drops them. The dictionaries are static, so every instance of the behaviour shares the same
 * queues.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LordaVel
{
    public class AnimationCallback : StateMachineBehaviour
    {
        public static Dictionary<AnimationKey, List<Action>> onEnter = new Dictionary<AnimationKey, List<Action>>();
        public static Dictionary<AnimationKey, List<Action>> onExit = new Dictionary<AnimationKey, List<Action>>();
        private Entity _entity;

        private void Do(ref Dictionary<AnimationKey, List<Action>> d, Animator animator, AnimatorStateInfo stateInfo)
        {
            // The key matches a registered one only if both the animator reference and the hash
            // are equal, because struct equality compares every field.
            AnimationKey key = new AnimationKey(animator, stateInfo.shortNameHash);
            if (d.ContainsKey(key))
            {
                List<Action> actions = d[key];
                // Count is captured before running the actions. A callback that queues a new
                // action for the same key therefore adds it after the first count items, and it
                // waits for the next entry instead of running now.
                int count = actions.Count;
                for (int i = 0; i < count; i ++)
                {
                    actions[i]();
                }
                actions.RemoveRange(0,count);
                // Remove if all action have been done
                    if ( actions.Count == 0)
                        d.Remove(key);
            }
        }
        private static void AddTo(ref Dictionary<AnimationKey, List<Action>> d, AnimationKey key, Action doAfter)
        {
            if (d.ContainsKey(key))
                d[key].Add(doAfter);
            else
            {
                List<Action> actions = new List<Action>();
                actions.Add(doAfter);
                d.Add(key, actions);
            }
        }

        ///////////////////////////
        // StateMachine Behaviour//
        /////////////////////////
        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            Do(ref onEnter, animator, stateInfo);
        }
        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            Do(ref onExit, animator, stateInfo);
        }


        ///////////////////////////
        // Editor Callbacks     //
        /////////////////////////
        public static void AddOnEnter(Animator animator, string animation, Action doAfter)
        {
            AnimationKey key = new AnimationKey(animator, animation);
            AddTo(ref onEnter, key, doAfter);

        }
        public static void AddOnExit(Animator animator, string animation, Action doAfter)
        {
            AnimationKey key = new AnimationKey(animator, animation);
            AddTo(ref onExit, key, doAfter);

        }

        public struct AnimationKey
        {
            public Animator animator;
            public int hash;
            public AnimationKey(Animator animator, int hash)
            {
                this.animator = animator;
                this.hash = hash;
            }
            /// <summary>
            /// Animator.StringToHash matches stateInfo.shortNameHash only when it is given the bare
            /// state name, not a layer-qualified path.
            /// </summary>
            public AnimationKey(Animator animator,string animation)
            {
                this.animator = animator;
                hash = Animator.StringToHash(animation);
            }
        }
    }

}
