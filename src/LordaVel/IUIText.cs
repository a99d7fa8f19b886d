using System.Collections.Generic;

namespace LordaVel {
  /// <summary>
  /// An element with localizable texts: descriptive id to default text
  /// </summary>
  public interface IUIText {
    Dictionary<string, string> descriptiveIDs {get;}
  }
}
