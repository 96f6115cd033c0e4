namespace GoogleMobileAds.Api {

  /// <summary>
  /// Represents the position of a banner view.
  /// </summary>
  public enum AdPosition {
    /// <summary>
    /// Represents position at top of screen.
    /// </summary>
    Top = 0,

    /// <summary>
    /// Represents position at bottom of screen.
    /// </summary>
    Bottom = 1,

    /// <summary>
    /// Represents position at top left of screen.
    /// </summary>
    TopLeft = 2,

    /// <summary>
    /// Represents position at top right of screen.
    /// </summary>
    TopRight = 3,

    /// <summary>
    /// Represents position at bottom left of screen.
    /// </summary>
    BottomLeft = 4,

    /// <summary>
    /// Represents position at bottom right of screen.
    /// </summary>
    BottomRight = 5
  }
}
