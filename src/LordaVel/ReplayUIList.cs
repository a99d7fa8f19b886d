/*
 * Fills this UI container, the first time it is enabled, with one replay button for each directory
 * under the persistent-data Tests/Recorded folder. Each button takes the directory's name as its
 * test name and label, and shares this list's loading slider.
 */
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LordaVel
{
    public class ReplayUIList : MonoBehaviour
    {
        public GameObject ReplayButtonPrefab;

        public Slider LoadingSlider;

        bool isInitalized;

        private void OnEnable()
        {
            // The flag stops later re-enables from adding the buttons a second time.
            if (isInitalized)
                return;

            //Find all directories
            string[] recordDirectories = Directory.GetDirectories(Application.persistentDataPath + "/Tests/Recorded/");

            //Build one button for each
            foreach (string dir in recordDirectories)
            {
                //Create Button
                GameObject buttonGO = GameObject.Instantiate(ReplayButtonPrefab);
                
                //set Parent
                buttonGO.transform.SetParent(transform, false);

                //set Test Name
                StartReplayButton replayButton = buttonGO.GetComponent<StartReplayButton>();
                // GetFileName on a directory path yields its last segment, which StartReplayButton
                // passes on to LoadTest as the test name.
                replayButton.TestToRun = Path.GetFileName(dir);

                //Set Text
                Text label = buttonGO.GetComponentInChildren<Text>();
                label.text = replayButton.TestToRun;

                replayButton.loadingSlider = LoadingSlider;
            }

            //Mark all as initalized
            isInitalized = true;
        }
    }
}
