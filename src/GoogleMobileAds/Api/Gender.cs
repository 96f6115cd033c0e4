namespace GoogleMobileAds.Api {

  /// <summary>
  /// Values for gender used in ad targeting.
  /// </summary>
  public enum Gender {

    /// <summary>
    /// Value for unknown gender.
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// Value for male gender.
    /// </summary>
    Male = 1,

    /// <summary>
    /// Value for female gender.
    /// </summary>
    Female = 2
  }
}
