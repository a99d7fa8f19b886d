/*
 * Records a play session as a test. Every game event raised through Content.TriggeredGameEvent is
 * stored with its time and a screenshot. Each pointer press from EvilInput is tracked from down to
 * up, and stored with the index and time of the last recorded game event. When the component is
 * destroyed, the recording is written as XML under the persistent data path, in a folder named
 * after the game start time. Awake creates the RecordedTest and registers the handler, so it must
 * run before events arrive.
 */
using UnityEngine;
using System.IO;

namespace LordaVel
{
    public class EvilTestRecorder : MonoBehaviour
    {
        public static EvilTestRecorder current;

        public LayerMask ScreenShotMask;

        private RenderTexture screenShotRenderTexture;

        private RecordedPointerEvent currentRecordedPointer;
        private RecordedPointerEvent lastRecordedPointer;

        void Awake()
        {
            current = this;
            _recordedTest = new RecordedTest();
            Content.TriggeredGameEvent -= RecordGameEvent;
            Content.TriggeredGameEvent += RecordGameEvent;
        }

        void OnDestroy()
        {
            Content.TriggeredGameEvent -= RecordGameEvent;
            if (_recordedTest != null)
            {
                CreateDataPathIfNeeded();
                Debug.Log("Saving recorded Test to " + FilePath);
                _recordedTest.SaveToFile(FilePath);
            }
        }

        private string _AbsoluteTestPath;

        string AbsoluteTestPath
        {
            get
            {
                if (string.IsNullOrEmpty(_AbsoluteTestPath))
                {
                    // Computed once, so the screenshots and the XML file share one folder;
                    // Content.Instance must exist at first use.
                    _AbsoluteTestPath = Application.persistentDataPath + "/Tests/Recorded/" + Content.Instance.gameStartedTime + "/";
                }
                return _AbsoluteTestPath;
            }
        }

        void TakeScreenshot(string name)
        {
            if (screenShotRenderTexture == null)
            {
                screenShotRenderTexture = new RenderTexture(Screen.width, Screen.height, 24);
                screenShotRenderTexture.Create();
            }
            if (ScreenShotMask == 0)
            {
                // A mask of 0 would render nothing, so it is widened to -1, which selects every
                // layer.
                ScreenShotMask = -1;
            }
            CreateDataPathIfNeeded();
            Content.Instance.MainCamera.TakeScreenShot(screenShotRenderTexture, ScreenShotMask);
            ScreenUtil.SaveRenderTextureToFile(screenShotRenderTexture, AbsoluteTestPath + name + ".png");
        }

        void CreateDataPathIfNeeded()
        {
            if (!Directory.Exists(AbsoluteTestPath))
            {
                Directory.CreateDirectory(AbsoluteTestPath);
            }
        }

        string FilePath
        {
            get
            {
                return AbsoluteTestPath + "Recorded.xml";
            }
        }

        public void RecordGameEvent(GameEvent evt)
        {
            // The screenshot is named by the index before the event is added, so the first event
            // gives evt_0.png.
            TakeScreenshot("evt_" + _recordedTest.gameEvents.Count);
            _recordedTest.gameEvents.Add(new RecordedGameEvent(evt, Time.time));
        }

        RecordedTest _recordedTest;

        bool wasPresent = false;
        Vector2 lastPosition;
        bool wasUp = false;
        bool wasDown = false;

        void Update()
        {
            if (currentRecordedPointer == null)
            {
                // A recording starts only on a press frame. A pointer already held when recording
                // begins is ignored until it is released and pressed again.
                if (EvilInput.pointerDown)
                {
                    currentRecordedPointer = new RecordedPointerEvent(_recordedTest.lastRecordedGameEventIndex, _recordedTest.lastRecordedGameEventTime, Time.time, EvilInput.pointerPosition);
                }
            }
            else
            {
                if (EvilInput.pointerUp)
                {
                    // The release position ends the path; each frame in between adds one sample.
                    currentRecordedPointer.EndRecording(Time.time, EvilInput.pointerPosition);
                    _recordedTest.pointerEvents.Add(currentRecordedPointer);
                    currentRecordedPointer = null;
                }
                else
                {
                    currentRecordedPointer.RecordPointer(Time.time, EvilInput.pointerPosition);
                }
            }
        }

    }
}
