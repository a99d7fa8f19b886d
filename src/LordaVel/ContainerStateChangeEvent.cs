namespace LordaVel {
  /// <summary>
  /// A delegate for container state changes
  /// </summary>
  public delegate void ContainerStateChangeEvent(ContainerStateChangeEventData data);
}
