/*
 * Spins the object about the world z axis while its content entity is on, by a fixed direction or
 * by alternating direction. The chosen method is stored as a short code in the entity's
 * "RotateIfOn" parasite, and Start reads it back so it survives saves. An unknown or empty code
 * leaves the serialized choice. When rotation starts or stops, SyncTargetRotation is switched on
 * or off on the SnappedHere of every Entity in this object's hierarchy.
 */
using UnityEngine;

namespace LordaVel
{
    /// <summary>
    /// This component will rotate the GameObject on wich it is attached when the condition is active.
    /// </summary>
    public class RotateIfOn : MonoBehaviour
    {

        /// <summary>
        /// The way the object will rotate.
        /// </summary>

        public enum RotationMethod
        {
            Clockwise,
            CounterClockwise,
            PingPong,
        }

        /// <summary>
        /// How should the object rotate?.
        /// </summary>
        [Tooltip ("How should the object rotate?.")]
        [SerializeField]
        private RotationMethod _rotationMethod;
        /// <summary>
        /// Only assignment through this property writes the parasite. Writes to the private field,
        /// as in Start or from the inspector, do not.
        /// </summary>
        public RotationMethod rotationMethod {
            get {
                return _rotationMethod;
            }
            set {
                _rotationMethod = value;
                switch (_rotationMethod) {
                case RotationMethod.Clockwise:
                    saveValue.Value = "cw";
                    break;
                case RotationMethod.CounterClockwise:
                    saveValue.Value = "ccw";
                    break;
                case RotationMethod.PingPong:
                    saveValue.Value = "pp";
                    break;
                }
            }
        }

        /// <summary>
        /// The amount of degrees the object should rotate each second.
        /// </summary>
        [Tooltip ("The amount of degrees the object should rotate each second.")]
        public float speed = 180;

        /// <summary>
        /// The amount of time that should pass before inverting the rotation (PingPong only).
        /// </summary>
        [Tooltip ("The amount of time that should pass before inverting the rotation (PingPong only).")]
        public float pingPongTime = 1;


        public bool syncAttached = false;

        private void Start ()
        {
            // Reading the parasite creates it when missing and needs the entity to resolve.
            switch (saveValue.Value) {
            case "cw":
                _rotationMethod = RotationMethod.Clockwise;
                break;
            case "ccw":
                _rotationMethod = RotationMethod.CounterClockwise;
                break;
            case "pp":
                _rotationMethod = RotationMethod.PingPong;
                break;
            }
        }

        private bool rotatingClockwise = true;
        private float pingPongTimer = 0;
        private Entity _entity;
        /// <summary>
        /// Falls back to the Entity referenced by an EntityState on this object.
        /// </summary>
        public Entity entity {
            get {
                if (_entity == null) {
                    _entity = GetComponent<Entity> ();
                    if (_entity == null) {
                        EntityState state = GetComponent<EntityState> ();
                        if (state != null) {
                            _entity = state.entity;
                        }
                    }
                }

                return _entity;
            }
        }

        private Parasite _saveValue;
        /// <summary>
        /// Cached after the first read, so the parasite is resolved once per component.
        /// </summary>
        private Parasite saveValue {
            get {
                if (_saveValue == null) {
                    _saveValue = entity.contentEntity.GetOrAddParasite ("RotateIfOn");
                }
                return _saveValue;
            }
        }

        /// <summary>
        /// Tracks the last frame's state so the child sync runs only on transitions, not every
        /// frame.
        /// </summary>
        bool wasRotating;

        // Update is called once per frame
        void Update ()
        {
            if (entity.contentEntity.IsOn) {
                switch (rotationMethod) {
                case RotationMethod.Clockwise:
                    // Pre-multiplying applies the step about the world z axis on top of the
                    // current rotation.
                    transform.rotation = Quaternion.Euler (0, 0, Time.deltaTime * (speed)) * transform.rotation;
                    break;
                case RotationMethod.CounterClockwise:
                    transform.rotation = Quaternion.Euler (0, 0, Time.deltaTime * (-speed)) * transform.rotation;
                    break;
                case RotationMethod.PingPong:
                    // The timer advances only while the entity is on, so a pause keeps the
                    // progress toward the next flip.
                    pingPongTimer += Time.deltaTime;
                    if (rotatingClockwise) {
                        transform.rotation = Quaternion.Euler (0, 0, Time.deltaTime * (speed)) * transform.rotation;
                    } else {
                        transform.rotation = Quaternion.Euler (0, 0, Time.deltaTime * (-speed)) * transform.rotation;
                    }
                    // Example: pingPongTime 1 and speed 180 gives about 180 degrees one way, then
                    // back. The timer resets to 0, dropping any overshoot.
                    if (pingPongTimer >= pingPongTime) {
                        rotatingClockwise = !rotatingClockwise;
                        pingPongTimer = 0;
                    }
                    break;
                }

                if (!wasRotating) {
                    // GetComponentsInChildren includes this object's own Entity.
                    Entity[] childEntitiesToSync = GetComponentsInChildren<Entity> ();
                    foreach (Entity childEntity in childEntitiesToSync) {
                        if (childEntity.SnappedHere != null) {
                            childEntity.SnappedHere.SyncTargetRotation = true;
                        }
                    }
                    wasRotating = true;
                }
            } else {
                if (wasRotating) {
                    Entity[] childEntitiesToSync = GetComponentsInChildren<Entity> ();
                    foreach (Entity childEntity in childEntitiesToSync) {
                        if (childEntity.SnappedHere != null) {
                            childEntity.SnappedHere.SyncTargetRotation = false;
                        }
                    }
                    wasRotating = false;
                }
            }
        }
    }
}
