/*
 * Starts a game from the menu. It hides the menu buttons, stores the slot and the quest to jump to
 * in GameSettings, and loads MasterScene asynchronously while a slider shows the loading progress.
 */
using LordaVel;
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace LordaVel
{
	public class UIGameLoader : MonoBehaviour
	{
		public static bool InOperation = false;

		public CanvasGroup ButtonsToHide;
		public GameObject LoadingUI;
		public Slider loadingSlider;

		public static UIGameLoader Instance = null;

		private void Awake()
		{
			Instance = this;
		}

		public void StartGame(string slot = null, string jumpTo = null)
		{
			if (ButtonsToHide != null)
			{ ButtonsToHide.gameObject.SetActive(false); }

			StartCoroutine(StartGameCoroutine(slot, jumpTo));
		}

		private IEnumerator StartGameCoroutine(string slot = null, string jumpTo = null)
		{
			// Static flag raised while loading, readable through the class without an instance.
			InOperation = true;
			LoadingUI.SetActive(true);

			float currentLoadingTime = 0;

			// A new game is flagged only when neither a slot nor a quest jump is given.
			GameSettings.StartNewGame = string.IsNullOrEmpty(slot) && string.IsNullOrEmpty(jumpTo);

			if (string.IsNullOrEmpty(slot))
			{
				// The generated slot name is twelve digits of day, month, year, hour and minute.
				GameSettings.SaveGameSlot = DateTime.Now.ToString("ddMMyyyyHHmm");
			}
			else
			{
				GameSettings.SaveGameSlot = slot;
			}

			GameSettings.JumpToQuest = jumpTo;

			InOperation = true;
			AsyncOperation sceneLoading = SceneManager.LoadSceneAsync("MasterScene");

			while (!sceneLoading.isDone)
			{
				currentLoadingTime += Time.deltaTime;

				if (loadingSlider != null)
				{
					loadingSlider.value = sceneLoading.progress;
				}

				yield return null;
			}

			InOperation = false;
		}
	}
}
