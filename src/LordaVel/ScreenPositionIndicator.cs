/*
 * Moves a sprite to follow the pointer and tints it by pointer phase: red on press, green on
 * release, white otherwise. The sprite is hidden while no pointer is present.
 */
using UnityEngine;

namespace LordaVel
{
    public class ScreenPositionIndicator : MonoBehaviour
    {
        [SerializeField]
        private SpriteRenderer _spriteRenderer;
        private SpriteRenderer spriteRenderer {
            get {
                if(_spriteRenderer == null){
                    _spriteRenderer = GetComponent<SpriteRenderer>();
                }
                return _spriteRenderer;
            }
        }
        public Vector2 screenPosition{
            set{
                Vector3 screenPositionWorld = Content.Instance.Camera.cam.ScreenToWorldPoint(value);
                // The converted point is placed 2 units along z from the camera rather than on the
                // camera plane.
                screenPositionWorld.z = Content.Instance.Camera.transform.position.z + 2;
                transform.position = screenPositionWorld;
            }
        }

        public Color color{
            set{
                spriteRenderer.color = value;
            }
        }

        public bool shown{
            set{
                spriteRenderer.enabled = value;
            }
        }

         void Update(){
            // Visibility is refreshed every frame, and position and colour update only while a
            // pointer exists.
            shown = EvilInput.pointerPresent;

            if(EvilInput.pointerPresent){
                screenPosition = EvilInput.pointerPosition;
                if(EvilInput.pointerDown){
                    this.color = Color.red;
                }else if(EvilInput.pointerUp){
                    this.color = Color.green;
                }else{
                    this.color = Color.white;
                }
            }           
         }
    }
}
