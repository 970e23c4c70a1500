namespace GoogleMobileAds.Api
{
	/// <summary>
	/// A position on the screen.
	/// </summary>
	public enum AdPosition
	{
		/// <summary>
		/// Top of the screen.
		/// </summary>
		Top,

		/// <summary>
		/// Bottom of the screen.
		/// </summary>
		Bottom,
	}

    /// <summary>
    /// Gender for use with AdRequest's SetBirthday function.
    /// </summary>
    public enum Gender
    {
      /// <summary>
      /// Unknown gender.
      /// </summary>
      Unknown,

      /// <summary>
      /// Male.
      /// </summary>
      Male,

      /// <summary>
      /// Female.
      /// </summary>
      Female,
    }
}
