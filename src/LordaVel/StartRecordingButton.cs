/*
 * Starts a recording session when its Button is clicked. It creates a persistent "Recording"
 * object holding an EvilTestRecorder, then loads MasterScene asynchronously as a new game, driving
 * an optional loading slider.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace LordaVel
{
    public class StartRecordingButton : MonoBehaviour
    {
        [SerializeField]
        private Button _button;
        private Button button
        {
            get
            {
                if (_button == null) _button = GetComponent<Button>();
                return _button;
            }
        }

        public Slider loadingSlider;

        // Use this for initialization
        void Start()
        {
            button.onClick.AddListener(StartRecording);
        }

        public void StartRecording()
        {
            // Disabling the button stops a second click from creating another recorder.
            button.interactable = false;
            GameObject recordGO = new GameObject();
            recordGO.name = "Recording";
            recordGO.AddComponent<EvilTestRecorder>();
            // DontDestroyOnLoad keeps the recorder alive through the scene load that follows.
            DontDestroyOnLoad(recordGO);
            StartCoroutine(LoadGame());
        }

        private IEnumerator LoadGame()
        {
            GameSettings.StartNewGame = true;
            GameSettings.JumpToQuest = null;
            // The slider's parent is what gets shown, so the slider is expected to sit inside a
            // panel.
            if (loadingSlider != null) loadingSlider.transform.parent.gameObject.SetActive(true);
            AsyncOperation sceneLoading = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("MasterScene");
            
            while (!sceneLoading.isDone)
            {
                // AsyncOperation.progress rises from 0 towards 1 while the scene loads.
                if (loadingSlider != null) loadingSlider.value = sceneLoading.progress;
                yield return null;
            }
        }
    }
}
