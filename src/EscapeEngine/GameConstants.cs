using CustomPromotion.Settings;

namespace EscapeEngine
{
    public static class GameConstants
    {
        public static Platform CurrentPlatform = Platform.Android;

        /// <summary>
        /// The lastTransition value that means: close the whole menu.
        /// </summary>
        public const string RateMeCloseAction = "CloseMenu";

        public const string kYouTubePrefix = "https://www.youtube.com/watch?v=";

        /// <summary>
        /// The walkthrough videos' YouTube ids, by CurrentVideoIndex.
        /// </summary>
        public static readonly string[] kVideoURL =
        {
            "YOUR_WALKTHROUGH_VIDEO_ID_1",
            "YOUR_WALKTHROUGH_VIDEO_ID_2",
            "YOUR_WALKTHROUGH_VIDEO_ID_3"
        };
    }
}
