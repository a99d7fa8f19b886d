/*
 * Declares the void callback type for handlers that receive a ConnectionChangeEventData.
 */
using UnityEngine;

namespace LordaVel {
  public delegate void ConnectionChange(ConnectionChangeEventData data);
}
