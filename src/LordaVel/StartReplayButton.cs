/*
 * Starts a replay when its Button is clicked. It builds a persistent "Replay" object with an
 * EvilTestRunner that loads the test named in TestToRun, optionally parents a position indicator
 * to it, then loads MasterScene as a new game. ReplayUIList fills in TestToRun and loadingSlider
 * for each button.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace LordaVel
{
    public class StartReplayButton : MonoBehaviour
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
        public string TestToRun;
        public GameObject PositionIndicator;

        public Slider loadingSlider;

        // Use this for initialization
        void Start()
        {
            button.onClick.AddListener(StartReplay);
        }

        public void StartReplay()
        {
            // Disabling the button stops a second click from creating another runner.
            button.interactable = false;
            GameObject replyGO = new GameObject();
            replyGO.name = "Replay";
            EvilTestRunner runner = replyGO.AddComponent<EvilTestRunner>();
            // Loading the test before the scene load means the test and report are ready when game
            // events start arriving.
            runner.LoadTest(TestToRun);
            if (PositionIndicator != null)
            {
                GameObject indicator = GameObject.Instantiate(PositionIndicator);
                // Parenting to the persistent object lets the indicator survive the scene load as
                // well.
                indicator.transform.parent = replyGO.transform;
            }
            DontDestroyOnLoad(replyGO);
            StartCoroutine(LoadGame());
        }

        private IEnumerator LoadGame()
        {
            // A new game with no quest jump is the same start StartRecordingButton uses for
            // recording.
            GameSettings.StartNewGame = true;
            GameSettings.JumpToQuest = null;
            if (loadingSlider != null) loadingSlider.transform.parent.gameObject.SetActive(true);
            AsyncOperation sceneLoading = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("MasterScene");

            while (!sceneLoading.isDone)
            {
                if (loadingSlider != null) loadingSlider.value = sceneLoading.progress;
                yield return null;
            }
        }
    }
}
