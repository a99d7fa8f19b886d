using UnityEngine;
using UnityEngine.Audio;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using LordaVel.Scripting;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace LordaVel
{
    /// <summary>
    /// A passive gameobject what saves and loads the game.
    /// </summary>
    public partial class Content : MonoBehaviour, IParasiteHolder
    {
#if CONTENT_EDITOR_LOADING_REPEAT // the enum read by editorBehaviour is in Content.Loading.cs
        /// <summary>
        /// Chooses what happens when the game is entered from the editor: jump to the first quest,
        /// fire the enter-room event, or do nothing.
        /// </summary>
        public enum EditorLoadingBehaviour
        {
            SkipToFirstQuest,
            TriggerEnterRoom,
            None
        }
#endif

        /// <summary>
        /// The path is chosen in this order: an explicit filename, then the current save slot, then
        /// "game". For example, filename "slot1" gives persistentDataPath/slot1.metasave.
        /// </summary>
        public static string _SaveFileAbsoluteMetaDataPath(string filename = null)
        {
            if (!string.IsNullOrEmpty(filename))
                return Application.persistentDataPath + "/" + filename + ".metasave";

            if (!string.IsNullOrEmpty(GameSettings.SaveGameSlot))
            {
                return Application.persistentDataPath + "/" + GameSettings.SaveGameSlot + ".metasave";
            }

            return Application.persistentDataPath + "/game.metasave";
        }

        /// <summary>
        /// Uses the same filename, then slot, order as the metadata path, but with no filename and
        /// no slot the file is "screenshot.png", not "game.png".
        /// </summary>
        public static string _SaveFileAbsoluteScreenShotPath(string filename = null)
        {
            if (!string.IsNullOrEmpty(filename))
                return Application.persistentDataPath + "/" + filename + ".png";

            if (!string.IsNullOrEmpty(GameSettings.SaveGameSlot))
            {
                return Application.persistentDataPath + "/"
                       + GameSettings.SaveGameSlot + ".png";
            }

            return Application.persistentDataPath + "/screenshot.png";
        }

        /// <summary>
        /// Removes the state, screenshot and metadata files of one save. Each file that does not
        /// exist is skipped, so a partly written or missing save can be deleted without error.
        /// </summary>
        public static void DeleteSaveGame(string filename = null)
        {
            string saveFile = _SaveFileAbsoluteDataPath(filename);
            if (File.Exists(saveFile))
                File.Delete(saveFile);

            string screenshotFile = _SaveFileAbsoluteScreenShotPath(filename);
            if (File.Exists(screenshotFile))
                File.Delete(screenshotFile);

            string metaFile = _SaveFileAbsoluteMetaDataPath(filename);
            if (File.Exists(metaFile))
                File.Delete(metaFile);
        }

        /// <summary>
        /// True while a save or a load is running. Load refuses to start while this is set.
        /// </summary>
        public static bool inMemoryOperation { get { return isLoading || isSaving; } }

        /// <summary>
        /// Locks that gate player input (InteractionLock) and scripted progress (FlowLock). Waits,
        /// tasks and loading block and release them.
        /// </summary>
        public static Lock InteractionLock = new Lock();
        public static Lock FlowLock = new Lock();

        /// <summary>
        /// Information about a running task: which locks it blocks and what to do after it has finished.
        /// </summary>
        public class _AwaitedTaskInformation
        {
            public bool blockFlow;
            public bool blockInteraction;

            /// <summary>
            /// Blocks no lock, so both flags stay false.
            /// </summary>
            public _AwaitedTaskInformation(Action doAfter)
            {
                this.doAfter = doAfter;
            }

            public _AwaitedTaskInformation(bool blockFlow, bool blockInteraction, Action doAfter)
            {
                this.blockFlow = blockFlow;
                this.blockInteraction = blockInteraction;
                this.doAfter = doAfter;
            }

            public Action doAfter;
        }

        public static Dictionary<string, string> _LocalizedUITexts = new Dictionary<string, string>();
        private static bool _LoadingUITextsFailed = false;
        public static Dictionary<string, AudioEffect> AudioEffects = new Dictionary<string, AudioEffect>();

        private static bool _inRoomChange = false;
        public static bool isLoading = false;
        public static bool isSaving = false;

        /// <summary>
        /// Stops any icon coroutine already running, so a second save restarts the timer instead of
        /// letting the first coroutine hide the icon early.
        /// </summary>
        private void StartSaveIconCoroutine(float duration)
        {
            if (saveIconCoroutine != null)
            {
                StopCoroutine(saveIconCoroutine);
                saveIconCoroutine = null;
            }
            saveIconCoroutine = StartCoroutine(SaveIcon(duration));
        }

        IEnumerator SaveIcon(float duration)
        {
            if (saveIcon != null)
                saveIcon.SetActive(true);

            yield return new WaitForSeconds(duration);

            if (saveIcon != null)
                saveIcon.SetActive(false);
            saveIconCoroutine = null;
        }

        /// <summary>
        /// preventSaving must be false, then still false one frame later, before the save runs. The
        /// inner loop waits for it to clear, and the outer loop checks it again after the extra
        /// frame.
        /// </summary>
        public IEnumerator SaveWhenAllowedCoroutine()
        {
            while (preventSaving)
            {
                while (preventSaving)
                    yield return null;

                yield return null;
            }
            this.Save();

            CurrentSaveWhenAllowedCoroutine = null;
        }

        /// <summary>
        /// At most one save can be pending. Calls made while one is waiting are dropped, and that
        /// single save runs once saving is allowed.
        /// </summary>
        public void SaveWhenAllowed()
        {
            if (CurrentSaveWhenAllowedCoroutine != null)
                return;

            CurrentSaveWhenAllowedCoroutine = SaveWhenAllowedCoroutine();
            this.StartCoroutine(CurrentSaveWhenAllowedCoroutine);
        }

        /// <summary>
        /// Will save the game under the (changeable) default path.
        /// </summary>
        public void Save(string filename = null)
        {
            // Returns without saving and without showing the icon. Use SaveWhenAllowed to defer
            // the save instead.
            if (preventSaving)
                return;

            isSaving = true;
            StartSaveIconCoroutine(saveIconDuration);

            string absolutePath = Content._SaveFileAbsoluteDataPath(filename);

            // Old state and metadata files are removed before anything new is written. The
            // screenshot is overwritten in place.
            if (File.Exists(absolutePath))
                File.Delete(absolutePath);

            string absoluteMetaPath = Content._SaveFileAbsoluteMetaDataPath(filename);
            if (File.Exists(absoluteMetaPath))
                File.Delete(absoluteMetaPath);



            // Step 1: save the screenshot.
            if (TakeScreenShotWithSaveGame && ScreenshotRenderTexture != null)
            {
                if (!ScreenshotRenderTexture.IsCreated())
                    ScreenshotRenderTexture.Create();

                // The screenshot is taken before the Saving event and before state is collected,
                // so it shows the frame as it was when Save was called.
                Instance.MainCamera.TakeScreenShot(ScreenshotRenderTexture, ScreenshotLayerMask);
                ScreenUtil.SaveRenderTextureToFile(ScreenshotRenderTexture,
                    Content._SaveFileAbsoluteScreenShotPath(filename));
            }

            // Saving is raised before the state is gathered, so listeners can change values that
            // then end up in the file.
            SavingGameEventData savingEvent = new SavingGameEventData();
            savingEvent.path = absolutePath;
            if (Saving != null)
                Saving(savingEvent);


            // Step 2: save the metainformation
            SaveGameMetaInformation meta = new SaveGameMetaInformation();
            meta.timePlayed = timePlayed;
            meta.currentRoom = (CurrentRoom != null ? CurrentRoom.name : string.Empty);
            meta.activeQuest = (CurrentQuest != null ? CurrentQuest.name : string.Empty);


            // Step 3: Save the actual game state
            ContentGameState save = new ContentGameState();

            save.gameStarted = gameStartedTime;

            save.CurrentRoom = CurrentRoom != null ? CurrentRoom.name : string.Empty;
            // LastRoom is set only when the current room is a close-up. It then holds the room the
            // close-up belongs to, and Load opens that room first.
            save.LastRoom = CurrentRoom != null && CurrentRoom.IsCloseUp ? CurrentRoom.CloseUpOf.name : string.Empty;

            save.timesLoaded = TimesLoaded;
            save.timePlayed = timePlayed;
            save.gameStartedWithSkip = GameStartedWithSkip;

            if (CurrentRoom != null)
                save.cameraState = CurrentRoom.Camera.state;


            save.Parasites = _Parasites;


            _SaveEntityData(save);
            _SaveQuestData(save);

            _SaveInterfaceStates(save);

            HandleMixerGroupVolume.SaveMixerGroupVolumes(save);

            // Hook that runs after all standard data is collected and before anything is written.
            // It may change both the game state and the metadata.
            _CustomPreSaveActions(save, meta);


            // Metadata is written before the game state, so a failure while writing the state can
            // leave a metadata file with no matching state file.
            XmlSerializer serializer = new XmlSerializer(typeof(SaveGameMetaInformation));
            using (FileStream metaOut = new FileStream(absoluteMetaPath, FileMode.Create))
            {
                using (XmlWriter writer = new XmlTextWriter(metaOut, System.Text.Encoding.UTF8))
                {
                    serializer.Serialize(writer, meta);
                }
            }

            serializer = new XmlSerializer(typeof(ContentGameState));
            using (FileStream stream = new FileStream(absolutePath, FileMode.Create))
            {
                using (XmlWriter writer = new XmlTextWriter(stream, System.Text.Encoding.UTF8))
                {
                    serializer.Serialize(writer, save);
                }
            }

            // isSaving is cleared only on this path. If serialization throws, isSaving stays true
            // and later loads are refused.
            isSaving = false;
            Debug.Log("Saved to File " + absolutePath);
        }

        public static event LoadedGameEvent Loaded;
        public static event SavingGameEvent Saving;

        /// <summary>
        /// Returns false if a save or load is already running, if the file is missing or cannot be
        /// read, or if the save has no room. True means the scene load has started. The rest
        /// finishes asynchronously and ends with the Loaded event.
        /// </summary>
        public bool Load(string filename = null, bool isAbsolutePath = false)
        {
            if (inMemoryOperation)
                return false;

            CancelAllDialogues();
            ScreenFader.Black();

            isLoading = true;
            // The same token is used to undo this block on every early-failure path below.
            System.Object mutexCandidateB = InteractionLock.Block();

            // While this is set, TriggerEvent returns false and runs no callbacks, so loading
            // scenes cannot fire story events.
            SuppressEvents = true;



            string absolutePath = null;

            if (isAbsolutePath)
            {
                absolutePath = filename;
            }
            else
            {
                absolutePath = Content._SaveFileAbsoluteDataPath(filename);
            }



            // Every failure path releases the interaction block, turns events back on and clears
            // isLoading. Otherwise the game would stay frozen.
            if (!File.Exists(absolutePath))
            {
                InteractionLock.Unblock(mutexCandidateB);

                SuppressEvents = false;

                isLoading = false;
                Debug.LogError("could not load file " + absolutePath);
                return false;
            }

            XmlSerializer serializer = null;

            System.IO.FileStream loadingStream = null;
            ContentGameState save = null;

            // Any read or parse error counts as a failed load. The exception is discarded and the
            // game state is left untouched.
            try
            {
                serializer = new XmlSerializer(typeof(ContentGameState));
                loadingStream = File.OpenRead(absolutePath);
                save = (ContentGameState)serializer.Deserialize(loadingStream);
                loadingStream.Close();
            }
            catch
            {
                if (loadingStream != null)
                    loadingStream.Close();
                InteractionLock.Unblock(mutexCandidateB);
                SuppressEvents = false;
                isLoading = false;
                return false;
            }

            _CustomPreLoadActions(save);

            gameStartedTime = save.gameStarted;

            _Parasites = save.Parasites;

            // Counts this load as well. A save written after 2 loads gives TimesLoaded = 3.
            TimesLoaded = save.timesLoaded + 1;
            _timePlayed = save.timePlayed;
            GameStartedWithSkip = save.gameStartedWithSkip;

            LoadedGameEventData evtData = new LoadedGameEventData();
            // Holds the filename argument as passed, which is null when the default slot path is
            // used.
            evtData.path = filename;

            ScreenFader.Black();
            // For a close-up, the base room is loaded first and the close-up second. Entity data
            // and camera state are applied only after the last scene is loaded.
            if (!string.IsNullOrEmpty(save.LastRoom))
            {
                LoadScene(save.LastRoom, false, false, false, () =>
                {
                    Debug.Log("Loaded Last room " + save.LastRoom);

                    LoadScene(save.CurrentRoom, false, false, false, () =>
                    {
                        Debug.Log("Loaded closeup " + save.CurrentRoom);
                        _LoadEntityData(save);
                        CurrentRoom.Camera.state = save.cameraState;

                        // Events and interaction are switched back on before quest and interface
                        // data are restored, so those steps can already trigger events. Free is
                        // used here rather than Unblock with the token.
                        SuppressEvents = false;
                        InteractionLock.Free();

                        _LoadQuestData(save);
                        _LoadInterfaceStates(save);

                        HandleMixerGroupVolume.LoadMixerGroupVolumes(save);

                        // isLoading is cleared before Loaded is raised, so sounds started by
                        // Loaded handlers are not suppressed.
                        isLoading = false;

                        _InitilizeCategoryLists();

                        if (Loaded != null)
                            Loaded(evtData);

                        ScreenFader.FadeIn(1.0f);
                    }
                    );
                }
                );
            }
            else if (!string.IsNullOrEmpty(save.CurrentRoom))
            {
                LoadScene(save.CurrentRoom, false, false, false, () =>
                {
                    _LoadEntityData(save);
                    CurrentRoom.Camera.state = save.cameraState;

                    SuppressEvents = false;
                    InteractionLock.Free();

                    _LoadQuestData(save);
                    _LoadInterfaceStates(save);

                    HandleMixerGroupVolume.LoadMixerGroupVolumes(save);

                    isLoading = false;

                    _InitilizeCategoryLists();

                    if (Loaded != null)
                        Loaded(evtData);

                    ScreenFader.FadeIn(1.0f);
                }
                );
            }
            else
            {
                Debug.LogError("No Room given in Save Game");
                InteractionLock.Unblock(mutexCandidateB);
                SuppressEvents = false;
                isLoading = false;
                return false;
            }


            return true;
        }


        /// <summary>
        /// Registering the same name twice throws, because Dictionary.Add rejects duplicate keys.
        /// </summary>
        public void AddConditionScript(string name, ContentConditionScript script)
        {
            _ConditionScripts.Add(name, script);
        }

        public void AddActionScript(string name, Action script)
        {
            _ActionScripts.Add(name, script);
        }

        public void AddActionScript(string name, Task task)
        {
            _ActionTasks.Add(name, task);
        }

        /// <summary>
        /// Test whether an entity is on or a condition is met.
        /// </summary>
        public bool Test(string name)
        {
            if (_ConditionScripts.ContainsKey(name))
            {
                return _ConditionScripts[(name)]();
            }
            else
            {
                ContentEntity entityname = (ContentEntity)name;
                if (entityname != null)
                    return entityname.IsOn;
            }

            return false;
        }

        /// <summary>
        /// Returns the first selected item found across all inventories, in dictionary order, or
        /// null if none is selected.
        /// </summary>
        public ContentEntity selectedInInventory { get { foreach (var inv in InventoryInterface.Values) if (inv.selected != null) return inv.selected; return null; } }

        /// <summary>
        /// Executes a predefined action script by name.
        /// </summary>
        public void Execute(string name, Action doAfter = null)
        {
            if (_ActionScripts.ContainsKey(name))
            {
                _ActionScripts[name]();
                if (doAfter != null)
                    doAfter();
            }
            else if (_ActionTasks.ContainsKey(name))
            {
                Await(_ActionTasks[name], doAfter);
            }
            else
            {

                Task task = Resources.Load<Task>("Tasks/" + name);
                if (task != null)
                {
                    Await(task, doAfter);
                    return;
                }

                AudioClip clip = Resources.Load<AudioClip>("AudioEffects/" + name);
                if (clip != null)
                {
                    if (!InSkipMode)
                        PlaySound(clip, "ObjectSounds");
                }
                else
                {
                    Debug.LogError("Could not execute " + name);
                }
            }

        }

        /// <summary>
        /// Does not block either lock. Starting a task that is still running throws, because
        /// _RunningTasks already has it as a key.
        /// </summary>
        public void Await(Task task, Action doAfter = null)
        {
            _RunningTasks.Add(task, new _AwaitedTaskInformation(doAfter));

            task.Run(this, _HandleEndOfTask);
        }

        /// <summary>
        /// Blocks the flow until the task ends, using the info object as the token that
        /// _HandleEndOfTask releases.
        /// </summary>
        public void WaitFor(Task task, Action doAfter = null)
        {
            _AwaitedTaskInformation awaitedTaskInformation = new _AwaitedTaskInformation(true, false, doAfter);

            FlowLock.Block(awaitedTaskInformation);

            _RunningTasks.Add(task, awaitedTaskInformation);

            task.Run(this, _HandleEndOfTask);
        }

        /// <summary>
        /// Ends for tasks that are not tracked are ignored. Locks are released before doAfter runs,
        /// so doAfter can proceed without waiting on them.
        /// </summary>
        public void _HandleEndOfTask(bool canContinue, Task task)
        {
            if (_RunningTasks.ContainsKey(task))
            {
                _AwaitedTaskInformation info = _RunningTasks[task];
                if (info.blockFlow)
                    FlowLock.Unblock(info);
                if (info.blockInteraction)
                    InteractionLock.Unblock(info);

                if (info.doAfter != null)
                    info.doAfter();

                _RunningTasks.Remove(task);
            }
        }

        public void MuteMixerGroups(params string[] muted)
        {
            HandleMixerGroupVolume.MuteMixerGroups(muted);
        }

        public void ResumeMixerGroups(params string[] muted)
        {
            HandleMixerGroupVolume.UnMuteMixerGroups(muted);
        }



        /// <summary>
        /// Waits for a specified time until the action is executed.
        /// </summary>
        private IEnumerator _ExecuteDelayCoroutine(string task, float delay)
        {
            yield return new WaitForSeconds(delay);
            Execute(task);
        }

        private IEnumerator _ActionScriptDelayCoroutine(Action task, float delay)
        {
            yield return new WaitForSeconds(delay);
            if (task != null)
                task();
        }

        public void Delayed(float delay, Action task)
        {
            IEnumerator pEnumerator = _ActionScriptDelayCoroutine(task, delay);
            StartCoroutine(pEnumerator);
        }

        /// <summary>
        /// The double overloads narrow to float for the coroutine timer.
        /// </summary>
        public void Delayed(double delay, Action task)
        {
            Delayed((float)delay, task);
        }

        public void Delayed(float delay, string task)
        {
            IEnumerator pEnumerator = _ExecuteDelayCoroutine(task, delay);
            StartCoroutine(pEnumerator);
        }

        public void Delayed(double delay, string task)
        {
            Delayed((float)delay, task);
        }

        /// <summary>
        /// Waits (block any logic) for a specified amout of seconds until the action is executed.
        /// In skipmode a wait will be ignored.
        /// </summary>
        /// <param name="time">Time.</param>
        public void Wait(double time)
        {
            if (InSkipMode)
                return;
            StartCoroutine(_WaitCoroutine((float)time));
        }

        public void Wait(int time)
        {
            if (InSkipMode)
                return;
            StartCoroutine(_WaitCoroutine(time));
        }


        /// <summary>
        /// One token blocks both locks, so the matching Unblock calls release exactly this wait.
        /// </summary>
        private IEnumerator _WaitCoroutine(float time)
        {
            System.Object block = FlowLock.Block();
            InteractionLock.Block(block);

            yield return new WaitForSeconds(time);

            FlowLock.Unblock(block);
            InteractionLock.Unblock(block);
        }

        /// <summary>
        /// Plays a soundfile from the Resources/AudioEffects folder.
        /// Creates a new AudioSource. If AudioSource is disabled or does not play audio, performance might suffer.
        /// In skipmode sounds will not be played.
        /// </summary>
        public void PlaySound(string name, string mixerGroup = "ObjectSounds")
        {
            if (InSkipMode || isLoading) return;

            AudioClip clip = Resources.Load<AudioClip>("AudioEffects/" + name);
            if (clip != null)
            {
                AudioSource newAudio = gameObject.AddComponent<AudioSource>();
                newAudio.clip = clip;
                newAudio.outputAudioMixerGroup = AudioUtil.GetMixerGroup(Instance.MainMixer, mixerGroup);
                newAudio.loop = false;

                newAudio.Play();
                playingSounds.Add(newAudio);
            }
            else
            {
                Debug.LogError("Could not execute " + name);
            }
        }

        public void PlaySound(AudioClip clip, string mixerGroup = "ObjectSounds")
        {
            if (InSkipMode || isLoading) return;

            if (clip != null)
            {
                AudioSource newAudio = gameObject.AddComponent<AudioSource>();
                newAudio.clip = clip;
                newAudio.outputAudioMixerGroup = AudioUtil.GetMixerGroup(Instance.MainMixer, mixerGroup);
                newAudio.loop = false;

                newAudio.Play();
                playingSounds.Add(newAudio);
            }
            else
            {
                Debug.LogError("Could not execute " + name);
            }
        }

        /// <summary>
        /// Only one loop per name can run. Repeat calls are ignored. Unlike PlaySound, this is not
        /// suppressed in skip mode or while loading.
        /// </summary>
        public void LoopSound(string name)
        {
            if (loopingSounds.ContainsKey(name))
                return;

            AudioClip clip = Resources.Load<AudioClip>("AudioEffects/" + name);
            if (clip != null)
            {
                AudioSource newAudio = gameObject.AddComponent<AudioSource>();
                newAudio.clip = clip;

                newAudio.outputAudioMixerGroup = AudioUtil.GetMixerGroup(Instance.MainMixer, "ObjectSounds");
                newAudio.loop = true;

                loopingSounds.Add(name, newAudio);

                newAudio.Play();

            }
            else
            {
                Debug.LogError("Could not execute " + name);
            }
        }

        /// <summary>
        /// Names that are not looping are ignored. The AudioSource component is destroyed, not just
        /// stopped.
        /// </summary>
        public void StopLoopSound(string name)
        {
            if (loopingSounds.ContainsKey(name))
            {
                loopingSounds[name].Stop();
                Destroy(loopingSounds[name]);
                loopingSounds.Remove(name);
            }
        }

        /// <summary>
        /// The dictionary is cleared after the loop, because removing entries while iterating over
        /// it would throw.
        /// </summary>
        public void StopAllLoops()
        {
            foreach (var sound in loopingSounds)
            {
                sound.Value.Stop();
                Destroy(sound.Value);
            }

            loopingSounds.Clear();
        }

        /// <summary>
        /// Track the value of a bool with an event.
        /// </summary>
        public void trackBool(string name, bool value)
        {
            var data = TrackingUtil.GetDefaultData();
            data.Add("value", value);

            TrackingUtil.Track(name, data);
        }

        /// <summary>
        /// Common scripting interface methods.
        /// </summary>

        public static LordaVel.Scripting.PointerHelp HelpPointer
        {
            // Every read creates a new ScriptableObject instance.
            get { return ScriptableObject.CreateInstance<PointerHelp>(); }
        }

        public bool InRandomLineMode
        {
            get { return _InRandomLineMode; }

            set { _InRandomLineMode = value; }
        }

        private void ChooseRandom()
        {
            InRandomLineMode = true;
        }

        /// <summary>
        /// Adds the item to the first inventory that has capacity and matches the name. A null or
        /// empty name matches any inventory. Returns false if no inventory qualifies.
        /// </summary>
        public bool AddToInventory(ContentEntity item, string inventoryName = null)
        {
            foreach (var inv in InventoryInterface.Values)
            {
                if (inv.hasCapacity)
                {
                    if (string.IsNullOrEmpty(inventoryName) || inventoryName == inv.name)
                    {
                        inv.Add(item);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Removes the item from the first matching inventory that contains it. Only one copy is
        /// removed.
        /// </summary>
        public bool RemoveFromInventory(ContentEntity item, string inventoryName = null)
        {
            foreach (var inv in InventoryInterface.Values)
            {
                if (inv.Contains(item))
                {
                    if (string.IsNullOrEmpty(inventoryName) || inventoryName == inv.name)
                    {
                        inv.Remove(item);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true if the item is in any inventory, whatever its name.
        /// </summary>
        public bool AnyInventoryContains(ContentEntity item)
        {
            foreach (var inv in InventoryInterface.Values)
            {
                if (inv.Contains(item))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// With t at or below 0 the pending default action runs now. Otherwise it runs after t
        /// seconds, and PreventDefault called in the meantime cancels it.
        /// </summary>
        private void DoDefault(double t = 0)
        {
            if (t <= 0)
            {
                if (_doAfter != null)
                {
                    _doAfter();
                    _doAfter = null;
                }
            }
            else
            {
                StartCoroutine(_DoDefaultActionDelayed((float)t));
            }
        }

        IEnumerator _DoDefaultActionDelayed(float t)
        {
            yield return new WaitForSeconds(t);
            DoDefault();
        }

        public void PreventDefault()
        {
            Debug.Log("Action Prevented");
            _doAfter = null;
        }

        /// <summary>
        /// The callback is cleared before it runs, so it fires at most once per event and an event
        /// it triggers keeps its own callback.
        /// </summary>
        public void _AfterEventCB()
        {
            if (_doAfter != null)
            {
                Action afterCB = _doAfter;
                _doAfter = null;
                afterCB();
            }
        }

        public static event GameEventHandler TriggeredGameEvent;

        private static List<IEventListener> _EventListeners = new List<IEventListener>();
        private static EventListenersByAbstraction _EventListenerSorter = new EventListenersByAbstraction();

        /// <summary>
        /// Destroyed Unity listeners compare equal to null and are removed here. The list is
        /// re-sorted on every registration.
        /// </summary>
        public static void RegisterEventListener(IEventListener listener)
        {
            LordaVel.Content._EventListeners.Add(listener);
            LordaVel.Content._EventListeners.RemoveAll(e => e == null);
            _EventListeners.Sort(_EventListenerSorter);
        }

        public static void ForEachEventListener(Action<IEventListener> action)
        {
            _EventListeners.ForEach(action);
        }

        public GameEvent CurrentEvent { get { return ThisEvent; } }

        /// <summary>
        /// Only the first active listener that takes the event handles it. If none takes it, onFail
        /// runs, or afterCB if there is no onFail. When events are suppressed, neither callback
        /// runs.
        /// </summary>
        public bool TriggerEvent(GameEvent evt, Action afterCB = null, Action onFail = null)
        {
            if (SuppressEvents) return false;

            ResetIdleTime();
            ThisEvent = evt;

            if (TriggeredGameEvent != null)
                TriggeredGameEvent(evt);

            foreach (IEventListener listener in _EventListeners)
            {
                if (listener.isActive)
                {
                    if (listener.Matches(evt))
                    {
                        History.Add(new LoggedGameEvent(evt, listener.gameObject));

                        // This is a single field, so an event triggered before the listener calls
                        // back replaces the earlier afterCB.
                        _doAfter = afterCB;




                        if (listener.Listen(evt, _AfterEventCB))
                            return true;
                        _doAfter = null;
                    }
                }
            }

            History.Add(new LoggedGameEvent(evt, null));

            if (onFail != null)
                onFail();
            else if (afterCB != null)
                afterCB();


            return false;
        }

    }
}
