using System;
using System.Collections.Generic;
using UnityEngine;
using EscapeEngine.UILogic;

namespace EscapeEngine
{
    /// <summary>
    /// The game's state across menus, kept across scene loads.
    /// </summary>
    public class GameManager : MonoSingleton<GameManager>
    {
        public event Action OnAdChanged;

        /// <summary>
        /// Where each screen's exit leads, set by whatever opens that screen.
        /// </summary>
        public Dictionary<TransitionMenuType, string> lastTransition = new Dictionary<TransitionMenuType, string>();

        /// <summary>
        /// Ads stay on: removing them is a purchase, and the purchase flow is not in this code.
        /// </summary>
        private bool adsEnabled = true;

        public AudioManager AudioManager { get; private set; }

        /// <summary>
        /// The scene's menu, or null where the scene has none.
        /// </summary>
        public GameMenuController GameMenuController { get; set; }

        /// <summary>
        /// The walkthrough to play: an index into GameConstants.kVideoURL.
        /// </summary>
        public int CurrentVideoIndex { get; set; }

        /// <summary>
        /// Each change raises OnAdChanged; turning ads off also removes the banner.
        /// </summary>
        public bool bIsAdsEnabled
        {
            get { return adsEnabled; }
            set
            {
                adsEnabled = value;
                if (!adsEnabled)
                    MoPubController.HideBanner();
                if (OnAdChanged != null)
                    OnAdChanged();
            }
        }

        protected override void Awake()
        {
            base.Awake();
            DontDestroyOnLoad(gameObject);
            AudioManager = gameObject.AddComponent<AudioManager>();

            // The Vungle plugin is Android-only.
            if (Application.platform == RuntimePlatform.Android)
                new VungleController().InitVungleAd();

            MoPubController.ShowBanner();
        }

        public void IsInternetAvailable(Action onAvailable, Action onNotAvailable)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
                onNotAvailable();
            else
                onAvailable();
        }

        /// <summary>
        /// Plays the walkthrough in the in-app player; its stop comes back through
        /// FBG_YouTube.VideoPlaybackEvent.
        /// </summary>
        public void PlayVideoWithParameters(int videoIndex, bool autoPlay, bool fullScreen)
        {
            FBG.FBG_YouTube.PlayVideo(GameConstants.kVideoURL[videoIndex], autoPlay, fullScreen);
        }
    }
}
