namespace LordaVel {
  /// <summary>
  /// A delegate telling that something happened, without data (next line, skip, cancel)
  /// </summary>
  public delegate void InformEvent ();
}
