// Stand-in for the FBG YouTube player plugin: a played video stops at once and raises
// VideoPlaybackEvent. Each call prints one line.
using System;
using Boomlagoon.JSON;

namespace FBG
{
    public delegate void FBG_VideoStoppedDel(JSONObject result);

    public static class FBG_YouTube
    {
        public static event FBG_VideoStoppedDel VideoPlaybackEvent;

        public static void Init(string apiKey)
        {
            Console.WriteLine("YouTube: player initialised");
        }

        public static void PlayVideo(string videoId, bool autoPlay, bool fullScreen)
        {
            Console.WriteLine("YouTube: play " + videoId + " in the app");
            if (VideoPlaybackEvent != null)
                VideoPlaybackEvent(new JSONObject());
        }
    }
}
