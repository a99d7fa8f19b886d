/*
 * Once its particle system stops being alive, this object cuts the link between its parent and the
 * grandparent, so the parent moves to the scene root.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]

public class UnparentParticlesOnEnd : MonoBehaviour {

	ParticleSystem _particles;
    ParticleSystem particles {
        get {
            if (_particles == null) {
                _particles = GetComponent<ParticleSystem>();             
            }

            return _particles;                
        }
    }

    void Update () {
        // Runs every frame; after the detach the grandparent is null, so the assignment happens
        // only once.
        if(!particles.IsAlive() && transform.parent.parent != null) {
            transform.parent.parent = null;
        }
	}
}
