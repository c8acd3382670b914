namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum used to indicate male or female genders when creating an ad request.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown comes first, so it is the default value of a Gender.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
