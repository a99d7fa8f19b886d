/*
 * Drives one float parameter of an Animator so that it drifts between random values over time.
 * Start sets the parameter to a random value and picks a first target and duration. Each Update
 * adds the frame time and interpolates linearly from the old target to the current one. When the
 * chosen duration has passed, the current target becomes the old one and a new target and duration
 * are drawn.
 */
using UnityEngine;

namespace LordaVel
{
    public class AlternateAnimatorFloat : MonoBehaviour
    {
        [Tooltip("The Animator to work on ( if not assigned the animator on this gameobject is taken by default)")]
        [SerializeField]
        private Animator _animator;
        [Tooltip("The parameter of the animatior that should be altered by this over time.")]
        public string AnimatorFloat = "Blend";
        [Tooltip("The Minimum amount of time to pass before a new target value is set.")]
        public float MinChangeTime = 3f;
        [Tooltip("The Minimum amount of time to pass before a new target value is set.")]
        public float MaxChangeTime = 10f;
        [Tooltip("The minimum value the parameter should be set to.")]
        public float MinValue = 0;
        [Tooltip("The maximum value the parameter should be set to.")]
        public float MaxValue = 1f;


        private Animator animator
        {
            get
            {
                if (_animator == null)
                    _animator = GetComponent<Animator>();
                return _animator;
            }
        }

        private float oldTarget;
        private float currentTarget;
        private float currentTime;
        private float currentTimePassed;

        void Start()
        {
            oldTarget = Random.Range(MinValue, MaxValue);
            animator.SetFloat(AnimatorFloat, oldTarget);
            currentTarget = Random.Range(MinValue, MaxValue);
            // Random.Range with floats may return either bound, so a duration of exactly
            // MinChangeTime or MaxChangeTime is possible.
            currentTime = Random.Range(MinChangeTime, MaxChangeTime);
            currentTimePassed = 0f;
        }
        void Update()
        {
            currentTimePassed += Time.deltaTime;
            if (currentTimePassed >= currentTime)
            {
                // The next ramp starts from the value the previous ramp aimed at, so the parameter
                // continues from about where it was instead of jumping back.
                oldTarget = currentTarget;

                currentTarget = Random.Range(MinValue, MaxValue);
                currentTime = Random.Range(MinChangeTime, MaxChangeTime);
                currentTimePassed = 0f;
            }
            // Mathf.Lerp clamps the fraction to 0..1. For example, going from 0.2 to 0.8 over 5
            // seconds, the parameter is 0.5 after 2.5 seconds.
            animator.SetFloat(AnimatorFloat, Mathf.Lerp(oldTarget, currentTarget, currentTimePassed / currentTime));
        }
    }
}
