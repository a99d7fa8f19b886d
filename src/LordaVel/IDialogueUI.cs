/*
 * Defines what a dialogue front end exposes: starting and ending a Dialogue, playing one
 * SpokenLine or an array of them with an Action to invoke afterwards, skipping a line, and flags
 * for its running and audio-only state.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LordaVel {
  /// <summary>
  /// The interface for dialogues
  /// </summary>
  public interface IDialogueUI : IInterfaceElement {
    void StartDialogue (Dialogue dialogue, Action afterCB);
    void EndDialogue ();
    void PlayLine (SpokenLine line, Action afterCB);
    void PlayLines(SpokenLine[] lines, Action afterCB);
    void SkipLine ();
    Dialogue defaultDialogue {get; set;}
    
    bool running { get; }
    bool preventSavingWhenRunning { get; }
    string importPrefix { get; }
    bool audioOnly { get; set; }
    LordaVel.Scripting.ChangeUIElement DoShow { get; }
  }
}
