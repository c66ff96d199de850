namespace GoogleMobileAds.Api
{
    using UnityEngine;

    /// <summary>
    /// Represents ad position.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Align in the top of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Align in the bottom of screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Align in the top left corner of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Align in the top right corner of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Align in the bottom left corner of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Align in the bottom right corner of the screen.
        /// </summary>
        BottomRight
    }

    /// <summary>
    /// Gender of user for demographic targeting.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender is not known.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// User is a male.
        /// </summary>
        Male,

        /// <summary>
        /// User is a female.
        /// </summary>
        Female
    }
}
