using UnityEngine;

namespace LordaVel
{
	/// <summary>
	/// Use this component to attach an entity to this thing as child,
	/// this is useful for movement animations of entities.
	/// Never forget to detach it after the animation.
	/// </summary>
	public class AnimationAnchor : MonoBehaviour {
		
		/// <summary>
		/// IsBound is the requested state and _IsBound is the applied state. LateUpdate binds or
		/// unbinds when they differ.
		/// </summary>
		public bool IsBound;
		private bool _IsBound;

		public string AnchoredEntity;
		private Transform _ParentBackup;

		public bool NullLocalPosition = true;
        
        public void Bind()
		{
		    // This relies on an implicit conversion from the entity name.
		    ContentEntity ce = AnchoredEntity;
		    if (ce != null)
            {
                Debug.Log("Found ce");
		        if (ce.entity != null)
		        {
                    Debug.Log("Got ce.entity");
		            // The previous parent is stored so UnBind can restore it. Binding twice
		            // without unbinding would overwrite the saved parent with this anchor.
		            _ParentBackup = ce.entity.transform.parent;
		            ce.entity.transform.parent = transform;
                    if( ce.entity.movement != null)
		                ce.entity.movement.StopMovement();
		            if( this.NullLocalPosition)
		                ce.entity.transform.localPosition = Vector3.zero;
		            Debug.Log("Got Entity sould be bound");
		        }
		        // This is marked bound even when ce.entity is null, so a later UnBind still clears
		        // the state.
		        _IsBound = true;
		    }
		}
		public void UnBind()
		{
            ContentEntity ce = AnchoredEntity;
            if ( ce != null)
            {
                if (ce.entity != null)
                    ce.entity.transform.parent = _ParentBackup;
                _IsBound = false;
            }
		}
		
		void LateUpdate () {
			if(IsBound && !_IsBound)
			{
                Debug.Log("Binding");
			    Bind();
			}
			else if(!IsBound && _IsBound)
			{
				UnBind();
			}
		}
	}

}
