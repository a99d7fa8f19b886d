using System;
using System.Collections;
using System.IO;
using System.Linq;
using LordaVel;
using LordaVel.Scripting;
using LordaVel.Start;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;
using Task = LordaVel.Scripting.Task;

public class ScriptingTests
{
	static string Says(string speaker) { return GameObject.Find(speaker + "Says").GetComponent<Text>().text; }

	static Button[] Options() { return UnityEngine.Object.FindObjectsOfType<Button>().Where(b => b.name == "Option(Clone)").ToArray(); }

	// A step that fails a frame after it starts (no task of the game fails on its own; Sequence and Parallel pass failures on).
	class Fails : Task
	{
		public override bool needsWaiting { get { return true; } }
		public override IEnumerator WaitForFinish(MonoBehaviour context, TaskDoneCallback done)
		{
			yield return null;
			done(false, this);
		}
	}

	// Job 15: Execute runs a script's sequence step by step in time, and a registered task's steps before its doAfter.
	[Fact]
	public void ExecuteRunsTheBulbFlickerInTimeAndPopupMobileBeforeItsDoAfter()
	{
		var content = TestGame.NewGame();
		ContentEntity bulb = content.BulbLampMirror_GirlRoom;
		content.Execute("BreakBulbGirlsRoom");
		Assert.True(content.SwitchLampMirror_GirlRoom.IsSwitchedOn);
		Assert.True(bulb.IsSwitchedOn);
		Host.Run(0.26f);
		Assert.False(bulb.IsSwitchedOn);
		Host.Run(0.15f);
		Assert.True(bulb.IsSwitchedOn);
		Host.Run(0.3f);
		Assert.False(bulb.IsSwitchedOn);

		// PopupMobile waits for the running dialogue to end, shows the phone and its toggle, then doAfter runs.
		content.MobileToggle.visible = false;
		Scenes.Click("Father");
		Host.Run(2);
		bool? shownAtDoAfter = null;
		content.Execute("PopupMobile", () => shownAtDoAfter = content.MobileDialogue.visible && content.MobileToggle.visible);
		Host.Run(1);
		Assert.Null(shownAtDoAfter);
		content.CancelAllDialogues();
		Host.Run(0.5f);
		Assert.True(shownAtDoAfter);

		// Job 15: a character with a give animation alone plays it; the sock changes hands at its end.
		Host.Build(() =>
		{
			var father = GameObject.Find("Father");
			var controller = new RuntimeAnimatorController();
			controller.behaviours.Add(ScriptableObject.CreateInstance<AnimationCallback>());
			father.AddComponent<Animator>().runtimeAnimatorController = controller;
			var hands = father.AddComponent<Movement>();
			hands.GrabStartAnimation = "";
			hands.GiveStartAnimation = "HandOver";
			hands.GiveEndAnimation = "";
		});
		bool given = false;
		content.Father.DoGive(content.PlayerEntity, "Sock").Run(content, (s, t) => given = s);
		Host.Run(0.5f);
		Assert.False(content.AnyInventoryContains(content.Sock)); // still handing it over
		Host.Run(1);
		Assert.True(given);
		Assert.True(content.AnyInventoryContains(content.Sock));
	}

	// Job 12: an event reaches the first matching active listener; a FlowCondition gates it, and while it fails the
	// event goes on to the DefaultLine; the quest activates, which activates the listener nested in it, whose own
	// quest then takes over (ChangeQuest names the first as the last one) and the first one finishes.
	// ListenersAllwaysActive activates the nested listeners beneath it, also those under a child switched on later.
	[Fact]
	public void AnEventPlaysTheFirstMatchingActiveListenerOnceItsConditionHolds()
	{
		var content = TestGame.NewGame();
		Quest outer = null, inner = null;
		DefaultLine fallback = null;
		Host.Build(() =>
		{
			fallback = new GameObject("UseFather").AddComponent<DefaultLine>();
			fallback.transform.SetParent(content.DefaultPhrases.transform, false);
			fallback.Event = new GameEvent("use", "Father");
			fallback.spokenLineId = "Father_Coffee";
			var gated = new GameObject("Gated");
			gated.transform.SetParent(content.Flow.transform, false);
			gated.AddComponent<FlowElement>();
			outer = gated.AddComponent<Quest>();
			gated.AddComponent<EventListener>().Event = new GameEvent("use", "Father");
			gated.AddComponent<FlowCondition>().Key = 6; // StartMyraBed_HouseIndoors.IsEnabled
			var nested = new GameObject("Nested");
			nested.transform.SetParent(gated.transform, false);
			nested.AddComponent<FlowElement>();
			inner = nested.AddComponent<Quest>();
			nested.AddComponent<EventListener>().Event = new GameEvent("use", "Father");
		});
		Host.Step();
		content.StartMyraBed_HouseIndoors.IsEnabled = false;
		int played = 0;
		new GameEvent("use", "Father").Trigger(() => played++);
		Host.Run(0.5f);
		Assert.False(outer.started);
		Assert.Equal(0, played); // Father's default line is still being said
		Host.Run(3);
		Assert.Equal(1, played);

		// Job 12: an event triggered from another one's callback keeps its own callback; an event that only a
		// refusing listener matches runs its callback at once, and not again when a flow still playing ends.
		int chained = 0, refused = 0;
		new GameEvent("use", "Father").Trigger(() => new GameEvent("use", "Father").Trigger(() => chained++));
		Host.Run(7);
		Assert.Equal(1, chained);
		new GameEvent("use", "Father").Trigger();
		Host.Run(0.5f);
		fallback.isActive = false;
		new GameEvent("use", "Father").Trigger(() => refused++);
		Assert.Equal(1, refused);
		fallback.isActive = true;
		Host.Run(3);
		Assert.Equal(1, refused);

		ChangeQuestEventData change = null;
		ChangeQuestEvent onChange = e => change = e;
		Quest.ChangeQuest += onChange;
		try
		{
			content.StartMyraBed_HouseIndoors.IsEnabled = true;
			new GameEvent("use", "Father").Trigger(() => played++);
			Host.Run(0.5f);
			Assert.Equal(2, played);
			Assert.Same(outer, Quest.ActiveQuest);
			Assert.False(inner.started);

			new GameEvent("use", "Father").Trigger(() => played++);
			Host.Run(0.5f);
			Assert.Equal(3, played);
			Assert.Same(inner, Quest.ActiveQuest);
			Assert.True(outer.finished);
			Assert.Same(outer, change.lastQuest);

			// A Leave through an exit whose condition fails goes nowhere, and the element can still leave later.
			FlowConnector exit = null;
			Quest next = null;
			Host.Build(() =>
			{
				exit = Rooms.Socket(inner.GetComponent<FlowElement>(), FlowConnector.ConnectionType.Output);
				exit.gameObject.AddComponent<FlowCondition>().Key = 6;
				var after = new GameObject("AfterNested").AddComponent<FlowElement>();
				after.transform.SetParent(content.Flow.transform, false);
				next = after.gameObject.AddComponent<Quest>();
				exit.Connected.Add(Rooms.Socket(after, FlowConnector.ConnectionType.Input));
			});
			content.StartMyraBed_HouseIndoors.IsEnabled = false;
			inner.GetComponent<FlowElement>().Leave(exit);
			Host.Step();
			content.StartMyraBed_HouseIndoors.IsEnabled = true;
			inner.GetComponent<FlowElement>().Leave(exit);
			Host.Step();
			Assert.True(next.started);
		}
		finally
		{
			Quest.ChangeQuest -= onChange;
		}

		// Job 12: a listener under a child of ListenersAllwaysActive that is switched on later takes its event.
		GameObject later = null;
		Host.Build(() =>
		{
			var always = new GameObject("AlwaysListening");
			always.transform.SetParent(content.Flow.transform, false);
			always.AddComponent<FlowElement>();
			always.AddComponent<ListenersAllwaysActive>();
			later = new GameObject("Later");
			later.transform.SetParent(always.transform, false);
			later.AddComponent<FlowElement>();
			later.AddComponent<EventListener>().Event = new GameEvent("use", "Sock");
			later.SetActive(false);
		});
		Host.Step();
		later.SetActive(true);
		Host.Step();
		new GameEvent("use", "Sock").Trigger();
		Assert.Contains(content.History, e => e.wasConsumedBy == later);
	}

	// Job 13 (and the flow instructions a line runs): Father's line is typed and skipped by clicks, Serena's
	// options are offered in sort order, the chosen one is said and runs its instructions, Father answers, DialogueEnded;
	// with DialogueUI.BlockInteraction unset (its default) the interaction lock is free at the end.
	[Fact]
	public void TalkingToFatherOffersSerenasOptionsAndFollowsTheChosenOne()
	{
		var content = TestGame.NewGame();
		DialogueUI.BlockInteraction = false;
		int instructed = 0;
		content._FlowInstructions[900] = () => instructed++;
		GameObject.Find("Serena_SleptBadly").AddComponent<FlowInstructions>().Key = 900;
		Dialogue ended = null;
		DialogueEndedEvent onEnd = e => ended = e.dialogue;
		DialogueUI.DialogueEnded += onEnd;
		try
		{
			Scenes.Click("Father");
			Host.Run(1.5f);
			Assert.True(DialogueUI.IsRunning);
			Assert.StartsWith("Guten", Says("Father"));
			Assert.NotEqual("Guten Morgen, Serena! Gut geschlafen?", Says("Father"));
			Assert.Empty(Options());
			// Job 19's input: a touch of one frame skips the typing alone; the frames without input after it press nothing.
			Host.SetTouches(new Touch { position = new Vector2(640, 650) });
			Host.Step();
			Host.SetTouches();
			Host.Run(0.5f);
			Assert.Equal("Guten Morgen, Serena! Gut geschlafen?", Says("Father"));
			Assert.Empty(Options());
			Scenes.Click(new Vector2(640, 650)); // skips the wait after the line
			Host.Step();
			var options = Options();
			Assert.Equal(new[] { "Ja, richtig gut!", "Geht so. Ich bin noch müde." }, options.Select(b => b.GetComponentInChildren<Text>().text));

			Scenes.Click(Scenes.ScreenPoint(options[1].gameObject));
			Host.Run(1.5f);
			Assert.Equal("Geht so. Ich bin noch müde.", Says("Serena"));
			Assert.Empty(Options());
			Host.Run(3);
			Assert.Equal(1, instructed);
			Assert.Equal("Dann trink erst mal einen Kaffee.", Says("Father"));
			Assert.Null(ended);
			Host.Run(3);
			Assert.Equal("TalkToFather", ended.name);
			Assert.False(DialogueUI.IsRunning);
			Assert.False(Content.InteractionLock.IsLocked);

			// A dialogue started when another ends keeps its own callback.
			Dialogue coffee = null;
			Host.Build(() =>
			{
				var talk = new GameObject("Coffee").AddComponent<FlowElement>();
				talk.transform.SetParent(content.Flow.transform, false);
				coffee = talk.gameObject.AddComponent<Dialogue>();
				Rooms.Socket(talk, FlowConnector.ConnectionType.Input).Connected.Add(Rooms.Line(talk, "Father_Coffee", 0).Inputs[0]);
			});
			var ui = content.GetDialogueUI("ConversationsUI");
			int chained = 0;
			ui.StartDialogue(coffee, () => ui.StartDialogue(coffee, () => chained++));
			Host.Run(15);
			Assert.Equal(1, chained);

			// Jobs 13, 2, 18: a dialogue cancelled with the options up (Load, a GoToSceneButton) takes them away and
			// frees the interaction lock they took.
			DialogueUI.BlockInteraction = true;
			Scenes.Click("Father");
			Host.Run(1.5f);
			Scenes.Click(new Vector2(640, 650));
			Scenes.Click(new Vector2(640, 650));
			Host.Step();
			Assert.Equal(2, Options().Length);
			content.CancelAllDialogues();
			Host.Step();
			Assert.Empty(Options());
			Assert.False(Content.InteractionLock.IsLocked);
		}
		finally
		{
			DialogueUI.DialogueEnded -= onEnd;
		}
	}

	// Job 14: a quiz on the QuizUI shows the question and its answers, judges a wrong answer, explains in two lines,
	// asks the next question, whose right answer follows a cue line, judges it right and ends with the dialogue's callback.
	[Fact]
	public void AQuizJudgesAWrongAndARightAnswerExplainsAndMovesOn()
	{
		var content = TestGame.NewGame();
		QuizUI quiz = null;
		Dialogue dialogue = null;
		FlowElement right2 = null;
		Host.Build(() =>
		{
			var canvas = Scenes.Canvas("QuizUI", content.transform, 30);
			quiz = canvas.AddComponent<QuizUI>();
			canvas.AddComponent<AudioSource>();
			var question = Scenes.Label("Question", canvas.transform, 640, 600, "").gameObject;
			quiz.QuestionUI = question.AddComponent<QuizQuestionUI>();
			quiz.AnswerButtons = new[] { 400, 880 }.Select(x => Scenes.Button("Answer" + x, canvas.transform, x, 400, "").gameObject.AddComponent<QuizAnswerButton>()).ToArray();
			var explanation = Scenes.UI("Explanation", canvas.transform, 640, 360, 1280, 720);
			quiz.ExplainerUI = explanation.AddComponent<QuizExplanation>();
			quiz.ExplainerUI.ExplainerLabel = Scenes.Label("ExplainerText", explanation.transform, 640, 400, "");
			quiz.ExplainerUI.RightAnswerIndicator = Scenes.UI("Right", explanation.transform, 640, 500);
			quiz.ExplainerUI.WrongAnswerIndicator = Scenes.UI("Wrong", explanation.transform, 640, 500);
			quiz.ActiveInQuestion = new[] { question, quiz.AnswerButtons[0].gameObject, quiz.AnswerButtons[1].gameObject };
			quiz.ActiveInExplainer = new[] { explanation };
			canvas.SetActive(false);

			var quizFlow = new GameObject("LightQuiz");
			quizFlow.transform.SetParent(content.Flow.transform, false);
			dialogue = quizFlow.AddComponent<Dialogue>();
			dialogue.UIName = "QuizUI";
			var d = quizFlow.AddComponent<FlowElement>();
			right2 = Rooms.Line(d, "Quiz_Light_Answer_LED", 0);
			var cue = Rooms.Line(d, "Serena_SleptWell", 0, right2); // a cue line before the answer
			var second = Rooms.Line(d, "Quiz_Light_Question", 0, cue, Rooms.Line(d, "Quiz_Light_Answer_Bulb", 0));
			var explainer = Rooms.Line(d, "Quiz_Light_Explainer", 0, Rooms.Line(d, "Quiz_Light_Explainer", 0, second));
			FlowElement right1 = Rooms.Line(d, "Quiz_Light_Answer_LED", 0, explainer), wrong1 = Rooms.Line(d, "Quiz_Light_Answer_Bulb", 0, explainer);
			Rooms.Socket(d, FlowConnector.ConnectionType.Input).Connected.Add(Rooms.Line(d, "Quiz_Light_Question", 0, right1, wrong1).Inputs[0]);
			right1.GetComponent<DialogueLine>().SetString("CorrectAnswer", "true");
			right2.GetComponent<DialogueLine>().SetString("CorrectAnswer", "true");
		});
		content.DialogueInterface["QuizUI"] = quiz;
		bool ended = false;
		dialogue.Play(() => ended = true);
		Host.Run(2.5f);
		Assert.Equal("Welche Lampe braucht am wenigsten Strom für das gleiche Licht?", quiz.QuestionUI.text);
		Assert.Equal(new[] { "Die LED-Lampe", "Die Glühbirne" }, quiz.AnswerButtons.Select(b => b.text));

		Scenes.Click("Answer880");
		Host.Run(1);
		Assert.True(quiz.AnswerButtons[1].GetComponent<Image>().color.g < 0.2f); // red
		Assert.True(quiz.ExplainerUI.WrongAnswerIndicator.activeSelf);
		Assert.False(quiz.ExplainerUI.RightAnswerIndicator.activeSelf);
		Assert.StartsWith("Eine LED", quiz.ExplainerUI.ExplainerText);
		Assert.False(quiz.QuestionUI.shown);

		Scenes.Click(new Vector2(640, 200)); // on to the second explanation line
		Assert.False(quiz.QuestionUI.shown);
		Scenes.Click(new Vector2(640, 200));
		Assert.True(quiz.QuestionUI.shown);
		Assert.Equal("Die LED-Lampe", quiz.AnswerButtons[0].text);
		Assert.Same(right2.GetComponent<DialogueLine>(), quiz.AnswerButtons[0].currentLine);
		Scenes.Click("Answer400");
		Host.Run(0.2f);
		Assert.False(ended);
		Host.Run(1);
		Assert.True(quiz.AnswerButtons[0].GetComponent<Image>().color.r < 0.2f); // green
		Assert.True(ended);
		Assert.False(quiz.visible);

		// Jobs 14, 15, 7: a quiz without a question fades back in as it ends; in Animation mode a fade calls back on
		// the animator's event, and a question with no marked answer flashes no other button after a wrong one.
		Dialogue empty = null, unmarked = null;
		var fader = UnityEngine.Object.FindObjectOfType<ScreenFader>();
		Host.Build(() =>
		{
			empty = QuizDialogue(content, "EmptyQuiz", d => Rooms.Line(d, "Quiz_Light_Answer_LED", 0));
			unmarked = QuizDialogue(content, "UnmarkedQuiz", d => Rooms.Line(d, "Quiz_Light_Question", 0, Rooms.Line(d, "Quiz_Light_Answer_LED", 0), Rooms.Line(d, "Quiz_Light_Answer_Bulb", 0)));
			fader.gameObject.AddComponent<Animator>();
		});
		ended = false;
		empty.Play(() => ended = true);
		Host.Run(2.5f);
		Assert.True(ended);
		Assert.True(ScreenFader.isFadedIn);

		fader.Mode = ScreenFader.ScreenFaderMode.Animation;
		fader.fadedByAnimation = false; // faded in
		quiz.HighlightMode = QuizUI.AnswerHighlightMode.CorrectAfterWrong;
		ended = false;
		unmarked.Play(() => ended = true);
		Host.Run(1.5f);
		Assert.False(quiz.visible);
		fader.SendMessage("AnimatorFadeOut"); // the fade clips' events
		Assert.True(quiz.QuestionUI.shown);
		fader.SendMessage("AnimatorFadeIn");
		Scenes.Click("Answer880");
		Host.Run(1.5f);
		Assert.Equal(quiz.NotDecidedAnswerColor, quiz.AnswerButtons[0].GetComponent<Image>().color);
		Assert.True(ended);
		bool faded = false;
		content.Await(Fade.Out - Fade.In, () => faded = true);
		fader.SendMessage("AnimatorFadeOut");
		Host.Run(0.2f);
		Assert.False(faded);
		fader.SendMessage("AnimatorFadeIn");
		Host.Run(0.2f);
		Assert.True(faded);
	}

	// A dialogue on the QuizUI in the flow, starting at the line that start makes in it.
	static Dialogue QuizDialogue(Content content, string name, Func<FlowElement, FlowElement> start)
	{
		var flow = new GameObject(name);
		flow.transform.SetParent(content.Flow.transform, false);
		var dialogue = flow.AddComponent<Dialogue>();
		dialogue.UIName = "QuizUI";
		var d = flow.AddComponent<FlowElement>();
		Rooms.Socket(d, FlowConnector.ConnectionType.Input).Connected.Add(start(d).Inputs[0]);
		return dialogue;
	}

	// Job 21: a hint shown by a task (its doAfter runs) stays through other events and hides after its own; one that
	// needs two clicks stays after the first, also when shown again; the pointer help moves the pointer left and right.
	[Fact]
	public void ATutorialHintShownByATaskHidesAfterItsEvent()
	{
		var content = TestGame.NewGame();
		Tutorial hint = null;
		PointerHelper pointer = null;
		Host.Build(() =>
		{
			hint = Scenes.Label("TalkHint", content.transform.Find("UI"), 640, 500, "Sprich mit Papa!").gameObject.AddComponent<Tutorial>();
			hint.DisableAfterEvent = new GameEvent("talkTo", "Father");
			var canvas = Scenes.Canvas("PointerHelp", content.transform, 40);
			pointer = canvas.AddComponent<PointerHelper>();
			pointer.VisualElement = Scenes.UI("Pointer", canvas.transform, 640, 360, 40, 40);
		});
		content.InterfaceElement["TalkHint"] = hint;
		Assert.False(hint.visible);
		bool doneShown = false;
		content.Await(hint.DoShow, () => doneShown = hint.visible); // an instant task ends at once
		Assert.True(doneShown);
		new GameEvent("use", "Sock").Trigger();
		Assert.True(hint.visible);
		Scenes.Click("Father");
		Host.Run(1);
		Assert.False(hint.gameObject.activeSelf);

		hint.DisableOnAnyClick = true;
		hint.ClicksNeededToDisable = 2;
		Tutorial.ShowHint("TalkHint");
		Scenes.Click(new Vector2(640, 650));
		Assert.True(hint.visible);
		Scenes.Click(new Vector2(640, 650));
		Assert.False(hint.visible);
		Tutorial.ShowHint("TalkHint");
		Scenes.Click(new Vector2(640, 650));
		Assert.True(hint.visible);

		bool moved = false;
		content.Await(Content.HelpPointer.moveLeft(100), () => moved = true);
		Host.Run(1.5f);
		Assert.True(moved);
		Assert.Equal(540, pointer.screenPosition.x, 1);
		content.Await(Content.HelpPointer.moveRight(60));
		Host.Run(1);
		Assert.Equal(600, pointer.screenPosition.x, 1);
	}

	// The rules under every script (job 15): a sequence stops at a failed step and reports itself as failed, so
	// Content.Await releases it (its doAfter runs, it can run again); a parallel group ends when all its members
	// have, or at once, failed, when one fails.
	[Fact]
	public void SequenceStopsAtAFailedStepAndParallelWaitsForAll()
	{
		var content = TestGame.NewGame();
		bool? ok = null;
		Task reported = null;
		bool ranAfter = false;
		var sequence = -Seconds.Wait(0.2) - ScriptableObject.CreateInstance<Fails>() - Run.Function(() => ranAfter = true);
		sequence.Run(content, (s, t) => { ok = s; reported = t; });
		Host.Run(0.5f);
		Assert.False(ok);
		Assert.Same(sequence, reported);
		Assert.False(ranAfter);
		int released = 0;
		content.Await(sequence, () => released++);
		Host.Run(0.5f);
		content.Await(sequence, () => released++);
		Host.Run(0.5f);
		Assert.Equal(2, released);

		ok = null;
		(+Seconds.Wait(0.2) + Seconds.Wait(0.6)).Run(content, (s, t) => ok = s);
		Host.Run(0.4f);
		Assert.Null(ok);
		Host.Run(0.3f);
		Assert.True(ok);

		ok = null;
		(+Seconds.Wait(5) + ScriptableObject.CreateInstance<Fails>()).Run(content, (s, t) => ok = s);
		Host.Run(0.2f);
		Assert.False(ok);
	}

	// Jobs 6, 15: a walk that skip mode cuts short ends there with its footsteps; a fish swimming when food arrives
	// swims to the food, and then its interrupted swim's callback runs (the SeaFishEating script).
	[Fact]
	public void ASkippedWalkStopsItsFootstepsAndAFedFishResumesItsSwim()
	{
		var content = TestGame.NewGame();
		var movement = content.PlayerEntity.movement;
		movement.footstepSound = Resources.Load<AudioClip>("AudioEffects/Footsteps");
		Scenes.Click(new Vector2(784, 144));
		Host.Run(0.5f);
		var steps = movement.GetComponents<AudioSource>().Single(a => a.clip == movement.footstepSound);
		Assert.True(steps.isPlaying && movement.IsWalking);
		content.Skip();
		Host.Step();
		Assert.Equal(2, movement.transform.position.x, 1);
		Assert.False(steps.isPlaying);
		Assert.False(movement.IsWalking);

		Host.Build(() =>
		{
			var go = new GameObject("Fish1_PetShop_Seawater");
			go.transform.SetParent(content.CurrentRoom.transform, false);
			go.AddComponent<Entity>();
			go.AddComponent<Movement>().WalkSpeed = 2;
		});
		Host.Step();
		int swum = 0;
		content.Fish1_PetShop_Seawater.MoveTo(new Vector3(6, 3, 0), true, () => swum++);
		Host.Run(0.5f);
		new GameEvent("combine", "StackFoodFish_PetShop", "Fish1_PetShop_Seawater").Trigger();
		content.Execute("SeaFishEating");
		Host.Run(1.5f);
		Assert.False(content.Fish1_PetShop_Seawater.movement.IsWalking);
		Assert.Equal(0, swum);
		Host.Run(2);
		Assert.Equal(1, swum);
	}

	// Skip mode (Quest.SkipTill, Content.Skip): waits block nothing and spoken lines end at once; a dialogue's end leaves it.
	[Fact]
	public void SkipModeDropsWaitsAndEndsLinesAtOnce()
	{
		var content = TestGame.NewGame();
		var line = SpokenLine.ById["Serena_SleptWell"];
		bool said = false;
		content.Wait(2);
		DialogueUI.Instance.PlayLine(line, () => said = true);
		Host.Run(1);
		Assert.True(Content.FlowLock.IsLocked);
		Assert.False(said);
		Host.Run(5);
		Assert.False(Content.FlowLock.IsLocked);
		Assert.True(said);

		content.Skip();
		said = false;
		content.Wait(2);
		DialogueUI.Instance.PlayLine(line, () => said = true);
		Assert.False(Content.FlowLock.IsLocked);
		Assert.True(said);
		content.CancelAllDialogues();
		Assert.False(content.InSkipMode);

		// Job 4's skip from a quest with no shortcut of its own to the next one, in this room and with no doAfter,
		// ends skip mode and gives the sound back.
		Quest from = content.MakeGlue, to = content.FixGondola;
		Rooms.Socket(from.flowElement, FlowConnector.ConnectionType.Output).Connected.Add(Rooms.Socket(to.flowElement, FlowConnector.ConnectionType.Input));
		from.flowElement.Play();
		Host.Run(1);
		Quest.SkipFunctions.Remove(from);
		Assert.True(Quest.SkipTill(q => q == to));
		Assert.False(content.InSkipMode);
		Assert.Equal(1f, AudioListener.volume);
	}
}
