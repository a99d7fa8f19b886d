namespace LordaVel {
  /// <summary>
  /// A delegate for visibility changes of interface elements
  /// </summary>
  public delegate void UIChangeVisibility (IInterfaceElement element, bool visible);
}
