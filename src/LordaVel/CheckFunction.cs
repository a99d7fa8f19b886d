namespace LordaVel {
  /// <summary>
  /// A check returning whether to keep waiting
  /// </summary>
  public delegate bool CheckFunction ();
}
