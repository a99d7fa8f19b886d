namespace LordaVel {
  /// <summary>
  /// A delegate for changes of an inventory's notification number
  /// </summary>
  public delegate void NotificationChange (int number);
}
