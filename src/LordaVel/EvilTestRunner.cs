/*
 * Replays a recorded test. LoadTest reads the pointer gestures and expected game events from the
 * test's Recorded.xml. UpdateSimulatedPointer, which callers poll, feeds the gestures into an
 * exposed PointerEventData, while CheckGameEventOnReplay, subscribed to
 * Content.TriggeredGameEvent, compares each triggered game event with the next expected one. A
 * gesture waits until the game event it was recorded after has been matched, then starts a
 * recorded delay later. The run ends with a screenshot and a closed report on a mismatch, a
 * skipped or overdue event, or once all gestures and events are done; LoadTest must run first,
 * since both paths read the loaded test and report.
 */
using EasyTouchBundle;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace LordaVel
{
    /// <summary>
    /// Replays a recorded user input on an overview scene. 
    /// Exposes the simulated input for Code to access. 
    /// Checks if the recorded events occur.
    /// Logs the result.
    /// </summary>
    public class EvilTestRunner : MonoBehaviour, IEvilTestRunner
    {
        /// <summary>
        /// Static handle to the latest runner, set in Awake, so other code can read the simulated
        /// input without a reference.
        /// </summary>
        public static IEvilTestRunner current;
        string ReplayedTest;
        RecordedTest _recordedTest;
        TestReport _report;
        RenderTexture screenShotRenderTexture;
        LayerMask screenShotLayerMask;

        /// <summary>
        /// Seconds to add on start to avoid errors from slow loading
        /// </summary>
        [Tooltip("Seconds to add on start to avoid errors from slow loading")]
        public float InitalReplayDelay = 10;

        /// <summary>
        /// Seconds to wait for overdue events before ending the test.
        /// </summary>
        [Tooltip("Seconds to wait for overdue events before ending the test.")]
        public float WaitForEvents = 20;

        /// <summary>
        /// Visual element to indicate the pointer position on replay.
        /// </summary>
        [Tooltip("Visual element to indicate the pointer position on replay.")]
        public ScreenPositionIndicator Indicator;

        void Awake()
        {
            // Removing before adding keeps this handler subscribed at most once.
            current = this;
            Content.TriggeredGameEvent -= CheckGameEventOnReplay;
            Content.TriggeredGameEvent += CheckGameEventOnReplay;
        }

        private void OnDestory()
        {
            Content.TriggeredGameEvent += CheckGameEventOnReplay;
        }


        /// <summary>
        /// Null whenever no recorded gesture is active, so readers of currentPointerEvent must
        /// expect null.
        /// </summary>
        PointerEventData _currentExposedEvent;
        RecordedPointerEvent _currentReplayedInputEvent;
        //Time.time of replayed event since game start. 
        float _referenceTimeForCurrentEvent;
        bool _testEnded;

        /// <summary>
        /// Index of the next gesture to start in pointerEvents. nextExpectedReplayEvent counts the
        /// game events already matched, so lastRegisteredReplayEvent is -1 before the first match.
        /// </summary>
        int _nextRecordedPointerIndex = 0;
        int nextExpectedReplayEvent = 0;
        int lastRegisteredReplayEvent { get { return nextExpectedReplayEvent - 1; } }

        float timeOfLastRegisteredReplayEvent;
        float timeSinceLastRegisteredReplayEvent
        {
            get
            {
                // Before any match, time counts from InitalReplayDelay seconds after start: with
                // the default 10, a first gesture with relativeStartTime 2 starts at Time.time 12.
                if (nextExpectedReplayEvent <= 0)
                    return Time.time - InitalReplayDelay;
                else
                    return Time.time - timeOfLastRegisteredReplayEvent;
            }
        }

        public float estimatedTimeTillNextEvent
        {
            get
            {
                // Infinity once every expected event has been matched, so the overdue check can
                // never fire then.
                if (nextExpectedReplayEvent >= _recordedTest.gameEvents.Count)
                    return float.PositiveInfinity;
                else if (nextExpectedReplayEvent == 0)
                    return _recordedTest.gameEvents[nextExpectedReplayEvent].time - Time.time;
                else
                {
                    // Gap between the two events in the recording minus the time since the last
                    // match: events recorded at 30 and 45 give 15, and 40 seconds after the match
                    // the result is -25, which with the default WaitForEvents of 20 counts as
                    // overdue.
                    float diffTillNext = _recordedTest.gameEvents[nextExpectedReplayEvent].time - _recordedTest.gameEvents[lastRegisteredReplayEvent].time;
                    return diffTillNext - timeSinceLastRegisteredReplayEvent;
                }
            }
        }

        /// <summary>
        /// The Mouse Event that is currently exposed.
        /// Is not actually a pointer event, but the set of observable properties of current pointer events can be filled in.
        /// </summary>
        public PointerEventData currentPointerEvent { get { return _currentExposedEvent; } }
        bool _currentPointerEventIsDown;

        /// <summary>
        /// Guaranteee access to mouse down state until end of frame, no matter in what order
        /// the inputs are accessed in code. 
        /// </summary>
        public bool currentPointerEventIsDown { get { return _currentPointerEventIsDown; } }

        bool _currentPointerEventIsUp;

        /// <summary>
        /// Guaranteee access to mouse up state until end of frame, no matter in what order
        /// the inputs are accessed in code. 
        /// </summary>
        public bool currentPointerEventIsUp { get { return _currentPointerEventIsUp; } }

        public bool testRunning { get { return !_testEnded; } }

        public void CheckGameEventOnReplay(GameEvent evt)
        {
            // After the end, further events are ignored so the report stays as it was closed.
            if (_testEnded)
                return;

            if (nextExpectedReplayEvent >= _recordedTest.gameEvents.Count)
            {
                _report.Notes.Add("List of Expected events Exceded.");
                EndTest(false);
                return;
            }

            // Events must arrive in recorded order; a single out-of-order event fails the test.
            if (!_recordedTest.gameEvents[nextExpectedReplayEvent].Matches(evt))
            {
                _report.Notes.Add("Triggered event " + evt + " did not match expected event " + _recordedTest.gameEvents[nextExpectedReplayEvent]);
                EndTest(false);
                return;
            }

            // Storing the match time resets the clock that the relativeStartTime of following
            // gestures is measured from.
            timeOfLastRegisteredReplayEvent = Time.time;
            TakeScreenshot("evt_" + nextExpectedReplayEvent);
            nextExpectedReplayEvent++;
        }

        void TakeScreenshot(string name)
        {
            // Screenshots go into a folder per report, named after the report's TestName and
            // created on demand.
            string screenshotPath = Application.persistentDataPath + "/Tests/Reports/" + _report.TestName + "/";
            if (!System.IO.Directory.Exists(screenshotPath))
                System.IO.Directory.CreateDirectory(screenshotPath);
            screenshotPath += name + ".png";

            // Workaround for LayerMask default value bug, see https://issuetracker.unity3d.com/issues/layermask-dot-getmask-returns-negative-one-when-no-layer-names-are-passed-in-at-edit-time-and-the-value-is-serialized-upon-entry-into-play-mode
            if(screenShotLayerMask == 0)
            {
                // -1 sets every layer bit, so the screenshot renders all layers.
                screenShotLayerMask = -1;
            }

            if (screenShotRenderTexture == null)
            {
                // Created once at the screen size of the first shot and reused afterwards; a later
                // resolution change does not resize it.
                screenShotRenderTexture = new RenderTexture(Screen.width, Screen.height, 24);
                screenShotRenderTexture.Create();
            }            

            // Without Content or a main camera no file is written, and the caller carries on.
            if(Content.Instance != null && Content.Instance.MainCamera != null)
            {
                Content.Instance.MainCamera.TakeScreenShot(screenShotRenderTexture, screenShotLayerMask);
                ScreenUtil.SaveRenderTextureToFile(screenShotRenderTexture, screenshotPath);
            }
        }

        void EndTest(bool success)
        {
            // Any held pointer is dropped before the final screenshot; setting _testEnded
            // afterwards stops all later updates and event checks.
            ClearExposedEvent();
            TakeScreenshot("test_end");
            _report.EndTest(success);
            _testEnded = true;
        }

        void ClearExposedEvent()
        {
            if (_currentExposedEvent != null)
                Debug.Log("" + Time.time + " Pointer is cleared"); 
            _currentExposedEvent = null;
            _currentPointerEventIsDown = false;
            _currentPointerEventIsUp = false;
        }

        public void LoadTest(string testName)
        {
            ReplayedTest = testName;
            _recordedTest = RecordedTest.LoadFromFile(Application.persistentDataPath + "/Tests/Recorded/" + ReplayedTest + "/Recorded.xml");
            _report = new TestReport();
            // The report is named after the current time to the minute, so two runs started in the
            // same minute share a screenshot folder.
            _report.TestName = System.DateTime.Now.ToString("ddMMyyyyHHmm");
            _report.ReplayedTest = testName;
        }

        public void UpdateSimulatedPointer()
        {
            if (_testEnded)
                return;

            if (_currentReplayedInputEvent != null)
            {
                // Position and the down and up flags are interpolated at the time elapsed since
                // the gesture started; delta is the move since the previous update.
                _currentExposedEvent.Reset();
                Vector2 interpolatedPosition = Vector2.zero;
                _currentReplayedInputEvent.InterpolateAtTime(Time.time - _referenceTimeForCurrentEvent, out interpolatedPosition, out _currentPointerEventIsDown, out _currentPointerEventIsUp);
                _currentExposedEvent.delta = interpolatedPosition - _currentExposedEvent.position;
                _currentExposedEvent.position = interpolatedPosition;
                // Once the gesture reports up it is released, but the up flag stays readable until
                // the next update clears it.
                if (_currentPointerEventIsUp)
                {
                    _currentReplayedInputEvent = null;
                    Debug.Log("" + Time.time + " Replay event was cleared");
                }
            }
            else
            {
                ClearExposedEvent();
                // With all gestures played, the test passes only if every expected event was also
                // seen; otherwise this returns and checks again on the next call.
                if (_nextRecordedPointerIndex >= _recordedTest.pointerEvents.Count)
                {
                    if (nextExpectedReplayEvent >= _recordedTest.gameEvents.Count)
                    {
                        _report.Notes.Add("All recorded Pointer events were played.");
                        EndTest(true);
                    }
                    return; //After last mouse down-up-event, nothing happens anymore
                }
                //Start new pointer event ?
                RecordedPointerEvent nextRecordedPointer = _recordedTest.pointerEvents[_nextRecordedPointerIndex];
                // Invalid recordings are skipped, one per call.
                if (!nextRecordedPointer.valid)
                {
                    _nextRecordedPointerIndex++;
                    return;
                }

                // The gesture was recorded after game event afterEvent, so it waits until that
                // event is matched; meanwhile the test fails once the next event is more than
                // WaitForEvents seconds overdue.
                if (nextRecordedPointer.afterEvent > lastRegisteredReplayEvent)     //Wait for event recordings
                {
                    if (lastRegisteredReplayEvent >= 0 && estimatedTimeTillNextEvent < -WaitForEvents)
                    {
                        _report.Notes.Add("Test endend waiting for event '" + _recordedTest.gameEvents[nextExpectedReplayEvent].ToString() + "'.");
                        EndTest(false);
                    }
                }
                else if ( nextRecordedPointer.afterEvent < lastRegisteredReplayEvent) //if user already moved on to next event
                {
                    // The replay has already matched an event that came after this gesture's event
                    // in the recording, so the event following afterEvent happened without this
                    // gesture and the test fails.
                    _report.Notes.Add("As event '" + _recordedTest.gameEvents[nextRecordedPointer.afterEvent + 1].ToString() + "' was skipped.");
                    EndTest(false);
                }
                else if (timeSinceLastRegisteredReplayEvent >= nextRecordedPointer.relativeStartTime)
                {
                    // The gesture starts pressed at its recorded start position with zero delta,
                    // and its timeline is measured from now.
                    _nextRecordedPointerIndex++;

                    _referenceTimeForCurrentEvent = Time.time;
                    _currentReplayedInputEvent = nextRecordedPointer;
                    _currentPointerEventIsDown = true;
                    _currentPointerEventIsUp = false;

                    _currentExposedEvent = new PointerEventData(EventSystem.current);
                    _currentExposedEvent.button = PointerEventData.InputButton.Left;
                    _currentExposedEvent.position = _currentReplayedInputEvent.startPosition;
                    _currentExposedEvent.delta = Vector2.zero;
                }
            }
        }

        private void OnDestroy()
        {
            Content.TriggeredGameEvent -= CheckGameEventOnReplay;
            if (!_testEnded)
            {
                // Destroying the runner mid-run, as on quitting, records a failure.
                _report.Notes.Add("Ended test as application was quited.");
                EndTest(false);
            }
        }
    }
}
