namespace Daltara.Stickers
{
  /// <summary>
  /// Proivisioning profile signing settings.
  /// </summary>
  [System.Serializable]
  public class SigningSettings
  {
      /// <summary>
      /// Determines if this package should be automatically signed.
      /// </summary>
      public bool	AutomaticSigning=false;

      /// <summary>
      /// The iPhone provisioning profile UUID key (this is what identifies the profile).
      /// </summary>
      public string	ProvisioningProfile=null;
      /// <summary>
      /// For Apple build service, the user visible provisiong profile name.
      /// </summary>
      public string	ProvisioningProfileSpecifier=null;
  }
}
