using UnityEngine;
using UnityEngine.EventSystems;
using System.IO;

namespace LordaVel {
	/// <summary>
	/// Camera and screen helpers that read the current room and cameras from Content.Instance.
	/// </summary>
	public static class ScreenUtil
	{
		// place a world coordinate within the screen boundary 
		public static Vector3 ClampToScreen(Vector3 pos)
		{
			Vector3 vp = Vector3.zero;

			// Close-up rooms skip projection and always clamp to the top centre of the view.
			if (!Content.Instance.CurrentRoom.IsCloseUp) 
			{
				vp = Content.Instance.MainCamera.cam.WorldToViewportPoint(pos); // convert the world coordinate into viewport coordinate
			} 
			else 
			{
				vp = new Vector3 (0.5f, 1f, 0f);
			}

			// The result has viewport depth 0, so for a perspective camera it lies on the camera
			// position plane rather than at the input depth.
			return Content.Instance.MainCamera.cam.ViewportToWorldPoint(new Vector3(Mathf.Clamp01(vp.x),Mathf.Clamp01(vp.y), 0.0f));
		}
		
		// check whether the world position is visible by the camera or not
		public static bool IsOnScreen(Vector3 pos)
		{
			if (Content.Instance == null 
			    || Content.Instance.MainCamera == null 
			    || Content.Instance.MainCamera.cam == null) 
			{
				return false;
			}

			Vector3 vp = Content.Instance.MainCamera.cam.WorldToViewportPoint(pos); // convert the world position into viewport position
			// Edges count as off screen because the comparisons are strict; points behind the
			// camera are not rejected here.
			return (vp.x > 0 && vp.y > 0 && vp.x < 1 && vp.y < 1); // if these conditions are true, this indicates that the world position is visible on the viewport and thus the game camera
		}

		/// <summary>
		/// Prefers the raycast hit; otherwise projects the pointer through Content.Instance.Camera,
		/// which is a different camera from MainCamera.
		/// </summary>
		public static Vector3 WorldPositionFromPointerEvent(PointerEventData evtData) 
		{
			if (evtData.pointerCurrentRaycast.isValid) 
			{
				return evtData.pointerCurrentRaycast.worldPosition;
			}
			
			// With no content or camera this returns the world origin, which callers cannot tell
			// apart from a real hit at the origin.
			if (Content.Instance != null && Content.Instance.Camera != null)
			{
				return Content.Instance.Camera.cam.ScreenToWorldPoint(evtData.position);
			}
			
			return Vector3.zero;
		}

		/// <summary>
		/// Returns the diagonal in inches; Screen.dpi is 0 on platforms that cannot report it,
		/// which makes the result infinite.
		/// </summary>
		public static float ScreenInchSize () 
		{
			Debug.Log("Screen Size: " + Screen.width + "x" + Screen.height + "px @ " + Screen.dpi);
			float widthInInch = Screen.width / Screen.dpi;
			float heightInInch = Screen.height / Screen.dpi;
			
			float diagonalInInch = Mathf.Sqrt(widthInInch * widthInInch + heightInInch * heightInInch);
			return diagonalInInch;
		}

		public static void SaveRenderTextureToFile (RenderTexture textureToSave, string saveFile)
		{
			RenderTexture prevRT = RenderTexture.active;
			// ReadPixels reads from the active render texture, so it is swapped in and restored at
			// the end.
			RenderTexture.active = textureToSave;

			Texture2D texToSave = new Texture2D (textureToSave.width, textureToSave.height);
			
			// grab current render texture 
			texToSave.ReadPixels (new Rect (0, 0, textureToSave.width, textureToSave.height), 0, 0);
			// encode texture into PNG
			byte[] bytes = texToSave.EncodeToPNG ();

			// The folder created is the save slot folder, not necessarily the folder of saveFile,
			// so saveFile must point inside it.
			string saveFolder = Application.persistentDataPath + "/" + GameSettings.SaveGameSlot;
			Debug.Log(saveFolder);

			if (!Directory.Exists(saveFolder)) 
			{
				Directory.CreateDirectory(saveFolder);
			}

			// write it into a file
			File.WriteAllBytes (saveFile, bytes);
			//destroy temporary texture
			Object.Destroy (texToSave);

			RenderTexture.active = prevRT;
		}
	}
}
