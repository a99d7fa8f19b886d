using System;
using System.Collections;
using System.Collections.Generic;
using LordaVel.Scripting;
using UnityEngine;
using Object = UnityEngine.Object;

namespace LordaVel {
	[RequireComponent(typeof(LineRenderer))]
	public class Cord : MonoBehaviour {
		private LineRenderer _lineRenderer;
		private LineRenderer lineRenderer {
			get {
				if (_lineRenderer == null) {
					_lineRenderer = GetComponent<LineRenderer>();
				}

				return _lineRenderer;
			}
		}
		
		[SerializeField]
		public GameObject start;
		public GameObject end;
		
		[SerializeField]
		public GameObject SegmentPrefab;

		public string SaveAsParasite;

		[SerializeField]
		private GameObject _elementParent;
		public GameObject elementParent {
			get {
				if(_elementParent == null) return gameObject;
				return _elementParent;
			}
		}


		[SerializeField]
		public GameObject RendererPrefab;
		
		private List<GameObject> RopeElements = new List<GameObject>();

		private List<RopeRenderer> renderers = new List<RopeRenderer>();

		public GameObject CreateSegment(string segmentName) {
			GameObject result = null;
			if(SegmentPrefab != null) {
				result = Object.Instantiate(SegmentPrefab);
			}
			else {
				result = new GameObject();
			}
			result.transform.parent = elementParent.transform;
			result.name = segmentName;
			return result;
		}

		[SerializeField]
		public JointConnectionsSettings connectionSettings = new JointConnectionsSettings();

		private void ClearRopeElements() {
			for(int i = 1; i < RopeElements.Count - 1; i++) {
				Destroy(RopeElements[i]);
			}
			RopeElements.Clear();
		}

		private void Setup() {
			ClearRopeElements();

			Vector3 startToEnd = (end.transform.position - start.transform.position);

			float distance = Vector2.Distance(start.transform.position, end.transform.position);
			float segmentsFloat = distance / connectionSettings.distance;
			int segments = Mathf.Max(1, Mathf.FloorToInt(segmentsFloat));
			float realLength = distance / segments;
			connectionSettings.distance = realLength;



			GameObject previousElement = start;
			RopeElements.Add(start);
			for(int i = 1; i < segments; i++) {
				GameObject current = CreateSegment("Segment_" + i);
				RopeElements.Add(current);

				current.transform.position = start.transform.position + (float)i / segments * startToEnd;

				connectionSettings.Connect(current, previousElement, realLength);

				previousElement = current;
			}
			connectionSettings.Connect(end, previousElement, realLength);
			RopeElements.Add(end);

			UpdateRenderers();
		}

		private bool ReloadState(SavedRopeState state) {
			if(state.elements.Count < 2) return false;
			ClearRopeElements();
			connectionSettings.distance = state.segmentLength;
			RopeElements.Add(start);
			{
				var element = state.elements[0];
				element.transformValues.ApplyTo(start.transform);
			}
			GameObject previousElement = start;

			for(int i = 1; i < state.elements.Count -1 ; i++) {
				var currentElement = state.elements[i];
				
				GameObject current = CreateSegment("Segment_" + i);
				RopeElements.Add(current);

				currentElement.transformValues.ApplyTo(current.transform);

				if(state.elements[i].isJoint) {
					connectionSettings.Connect(current, previousElement);
				}

				previousElement = current;
			}
			{
				var lastSegment = state.elements[state.elements.Count -1];
				lastSegment.transformValues.ApplyTo(end.transform);

				if(state.elements[state.elements.Count - 1].isJoint) {
					connectionSettings.Connect(end, previousElement);
				}
				RopeElements.Add(end);
			}

			UpdateNextFrame();

			return true;

		}

		private RopeRenderer CreateRenderer() {
			var go = Object.Instantiate(RendererPrefab);
			go.name = "RopeRenderer_" + renderers.Count;
			go.transform.parent = elementParent.transform;
			RopeRenderer result = go.GetComponent<RopeRenderer>();
			if(result == null) {
				result = go.AddComponent<RopeRenderer>();
			}
			this.renderers.Add(result);
			return result;
		}

		private void ClearRenderers() {
			foreach(var r in renderers) {
				Destroy(r.gameObject);
			}
		}

		private void UpdateRenderers() {
			ClearRenderers();
			renderers.Clear();

			if(RendererPrefab == null) return;

			var currentRenderer = CreateRenderer();
			currentRenderer.Elements.Add(RopeElements[RopeElements.Count - 1].transform);

			int i = RopeElements.Count - 2;
			do {
				var e = RopeElements[i];
				var spring = e.GetComponent<SpringJoint2D>();
				currentRenderer.Elements.Add(e.transform);
				if(spring == null || !spring.enabled) {
					currentRenderer.Setup();
					currentRenderer = CreateRenderer();
				}
				i --;
			}while(i > 0);
			currentRenderer.Elements.Add(RopeElements[0].transform);
			currentRenderer.Setup();
		}

		public void CutAt(Vector3 cutPosition) {
			int closestIndex = 0;
			float closestDistance = float.MaxValue;
			for(int i = 0; i < RopeElements.Count - 1; i ++) {
				float currentDistance = Vector2.Distance(RopeElements[i].transform.position, cutPosition);
				if(currentDistance < closestDistance) {
					closestDistance = currentDistance;
					closestIndex = i;
				}
			}

			var spring = RopeElements[closestIndex].GetComponent<SpringJoint2D>();
			if(spring != null) {
				spring.enabled = false;
				Destroy(spring);
				spring = null;
			}

			UpdateNextFrame();
		}


		private void SaveToParasite() {
			Parasite parasite = Content.Instance.GetOrAddParasite(SaveAsParasite);
			parasite.Value = JsonUtility.ToJson(GetState());
		}

		private bool LoadFromParasite() {
			if(Content.Instance == null || string.IsNullOrEmpty(SaveAsParasite)) return false;
			
			Parasite parasite = Content.Instance.GetOrAddParasite(SaveAsParasite);
			if(string.IsNullOrEmpty(parasite.Value)) return false;
			SavedRopeState state = JsonUtility.FromJson<SavedRopeState>(parasite.Value);
			if(state == null || state.elements.Count < 2) return false;
			return ReloadState(state);
		}

		private void SaveStateOnSaveGame(SavingGameEventData evtData) {
			if(Content.Instance == null || string.IsNullOrEmpty(SaveAsParasite)) return;

			SaveToParasite();
		}

		private void OnEnable() {
			Content.Saving -= SaveStateOnSaveGame;
			Content.Saving += SaveStateOnSaveGame;

			Content.AfterPlacingOnRoomChange -= HandleRoomChange;
			Content.AfterPlacingOnRoomChange += HandleRoomChange;
		}

		private void HandleRoomChange(ChangeRoomEventData evtData) {
			if(RopeElements.Count > 0) return; // built already: a room change keeps it as it is
			if(Content.Instance != null && !string.IsNullOrEmpty(SaveAsParasite)) {
				bool loaded = LoadFromParasite();
				if(!loaded) Setup();
			}
			else Setup();
		}

		void OnDisable() {
			if(Content.Instance != null && !string.IsNullOrEmpty(SaveAsParasite)) {
				SaveToParasite();
			}

			ClearRenderers();
			ClearRopeElements();

			Content.Saving -= SaveStateOnSaveGame;
			Content.AfterPlacingOnRoomChange -= HandleRoomChange;
		}

		public SavedRopeState GetState() {
			SavedRopeState result = new SavedRopeState();
			result.segmentLength = connectionSettings.distance;


			foreach(GameObject obj in RopeElements) {
				result.elements.Add(new RopeElementState(obj));
			}

			return result;
		}

		private void UpdateNextFrame() {
			StopAllCoroutines();
			StartCoroutine(UpdateNextFrameCoroutine());
		}

		IEnumerator UpdateNextFrameCoroutine() {
			yield return new WaitForEndOfFrame();
			UpdateRenderers();
		}
	}

	[System.Serializable]
	public struct RopeElementState {
		[SerializeField]
		public _SavedTransform transformValues;
		public bool isJoint;

		public RopeElementState(GameObject obj) {
			transformValues = new _SavedTransform(obj.transform);
			var spring = obj.GetComponent<SpringJoint2D>();
			isJoint = spring != null && spring.enabled;
		}
	}

	[System.Serializable]
	public class SavedRopeState {
		[SerializeField]
		public List<RopeElementState> elements = new List<RopeElementState>();
		public float segmentLength = 0.5f;
	}

	[System.Serializable]
	public class JointConnectionsSettings {
		public bool autoConfigureDistance = false;
		public float distance = 0.5f;
		public float dampingRatio = 1f;
		public float frequency = 10f;

		public void Connect(GameObject a, GameObject b, float overrideDistance = -1f) {
			var rigidbodyA = a.GetComponent<Rigidbody2D>();
			if(rigidbodyA == null) {
				rigidbodyA = a.AddComponent<Rigidbody2D>();
			}
			var rigidbodyB = b.GetComponent<Rigidbody2D>();
			if(rigidbodyB == null) {
				rigidbodyB = b.AddComponent<Rigidbody2D>();
			}

			var springJoint = a.AddComponent<SpringJoint2D>();
			springJoint.connectedBody = rigidbodyB;
			springJoint.distance = overrideDistance > 0f? overrideDistance : distance;
			springJoint.dampingRatio = dampingRatio;
			springJoint.frequency = frequency;
			springJoint.autoConfigureDistance = autoConfigureDistance;
		}
	}

}
