/*
 * Declares a void callback type whose only argument is a SpokenLine.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LordaVel {
  public delegate void ChooseOptionCallBack(SpokenLine line);
}
