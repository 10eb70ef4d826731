/*
 * Runs the walkthrough-video screen. OnEnable mutes music (remembering whether it was on) and
 * calls ShowVideo, which skips ads when isPurchased and otherwise plays a Vungle ad, falling back
 * to a MoPub interstitial. Every ad outcome funnels into OnCloseVungleVideo, which starts the
 * walkthrough once: in-app through GameManager, or by opening the YouTube URL externally. The
 * screen leaves through ReturnToLastMenu, reached from the playback-stopped event or, after an
 * external open, from app resume or refocus. Awake subscribes to the YouTube, Vungle and MoPub
 * events, and OnDestroy removes those same subscriptions.
 */
using UnityEngine;
using EscapeEngine.UILogic;

namespace EscapeEngine.UILogic
{
    /// <summary>
    /// Controller of scene to show walkthrope videos
    /// </summary>
    public class WatchVideoController : MonoBehaviour
    {
        #region PUBLIC
        /// <summary>
        /// Awake sets this to the inverse of bIsAdsEnabled. When true, ShowVideo skips the ad and
        /// goes straight to the walkthrough.
        /// </summary>
        public bool isPurchased;

        #endregion //PUBLIC METHODS
        #region PROPERTIES
        [SerializeField]
        private VungleMenuController vungleController;

        private bool muteMusic;

        /// <summary>
        /// Variable to tell only if YouTube video should be played
        /// </summary>
        private bool youtubeIsPlayingNow;

        private AudioManager audioManager;

        /// <summary>
        /// Cached once in Awake. It gates the YouTube init and decides in-app playback versus
        /// opening a URL.
        /// </summary>
        private bool isSDKVersionAvailable;
        
        bool wasReturnTransition;

        /// <summary>
        /// True from OnEnable until a return to the menu. Clearing it first stops the pause and
        /// focus handlers from both calling ReturnToLastMenu for one resume.
        /// </summary>
        bool isVideoShowing;

        /// <summary>
        /// Guards OnCloseVungleVideo so the walkthrough starts once per enable, even when several
        /// ad callbacks fire.
        /// </summary>
        bool isWalkthroughStarted;

        /// <summary>
        /// True only if music was unmuted before this screen muted it, so only music muted here is
        /// unmuted again.
        /// </summary>
        bool isMusicOn;

        bool cantLoadYouTube;

        #endregion //PROPERTIES


        #region UNITY MONO
        void Awake() 
        {
            isSDKVersionAvailable = AndroidBridge.AndroidSDKVersionCanPlayYoutube();
            audioManager = GameManager.Instance.AudioManager;
            isPurchased = !GameManager.Instance.bIsAdsEnabled;
            // The YouTube plugin is initialised only on the Google platform with a capable SDK.
            if (isSDKVersionAvailable && GameConstants.CurrentPlatform == CustomPromotion.Settings.Platform.Google)
            {
                FBG.FBG_YouTube.Init("YOUR_YOUTUBE_API_KEY");
            }
            // The handler is removed in OnDestroy with a fresh delegate. That works because
            // delegate equality compares target and method.
            FBG.FBG_YouTube.VideoPlaybackEvent += new FBG.FBG_VideoStoppedDel(OnWalkthroughVideoStop);

            if (vungleController != null)
            {
                vungleController.OnAdClosedEvent += OnCloseVungleVideo;
                vungleController.OnAdUnavailableEvent += OnVungleUnavailable;
            }
            // Dismiss, click and failure of the interstitial all continue to the walkthrough, so a
            // failed ad never blocks it; only the first of them starts it.
            MoPubController.OnInterstitialDismissedEvent += OnCloseVungleVideo;
            MoPubController.OnInterstitialClickedEvent += OnCloseVungleVideo;
            MoPubController.OnInterstitialFailedEvent += OnCloseVungleVideo;
        }

        void OnDestroy()
        {
            // Restores the music this screen muted, in case it is destroyed without going through
            // ReturnToLastMenu.
            if (isMusicOn && GameManager.Instance.AudioManager.MuteMusic)
            {
                GameManager.Instance.AudioManager.MuteMusic = false;
            }

            FBG.FBG_YouTube.VideoPlaybackEvent -= new FBG.FBG_VideoStoppedDel(OnWalkthroughVideoStop);

            if (vungleController != null)
            {
                vungleController.OnAdClosedEvent -= OnCloseVungleVideo;
                vungleController.OnAdUnavailableEvent -= OnVungleUnavailable;
            }
            MoPubController.OnInterstitialDismissedEvent -= OnCloseVungleVideo;
            MoPubController.OnInterstitialClickedEvent -= OnCloseVungleVideo;
            MoPubController.OnInterstitialFailedEvent -= OnCloseVungleVideo;
        }

        void OnApplicationPause(bool isPause)
        {
            if (isPause)
            {
                // Vungle is told to pause on every pause, but resumed only while a video is
                // showing.
                VungleAndroid.onPause();
            }
            if (!isPause)
            {
                if (isVideoShowing)
                {
                    VungleAndroid.onResume();
                    // Set only on the external-URL path. Coming back to the app then means the
                    // video was left, so the screen returns. Example: on Amazon, OpenURL runs; on
                    // resume both flags are true, isVideoShowing is cleared and ReturnToLastMenu
                    // runs.
                    if (youtubeIsPlayingNow)
                    {
                        isVideoShowing = false;
                        ReturnToLastMenu();
                    }
                }
            }
        }

        /// <summary>
        /// Нужно для возврата из скриптов Ютуба
        /// </summary>
        void OnApplicationFocus(bool isFocus)
        {
            if (!isFocus)
            {
                VungleAndroid.onPause();
            }

            if (isFocus)
            {
                if (isVideoShowing)
                {
                    VungleAndroid.onResume();
                    if (youtubeIsPlayingNow)
                    {
                        isVideoShowing = false;
                        ReturnToLastMenu();
                    }
                }
            }
        }

        void OnEnable()
        {
            wasReturnTransition = false;
            isWalkthroughStarted = false;

            // Read before muting so the earlier music state is known.
            isMusicOn = !GameManager.Instance.AudioManager.MuteMusic;
            if (isMusicOn)
            {
                GameManager.Instance.AudioManager.MuteMusic = true;
            }

            // Set before ShowVideo so resume and focus handlers treat the screen as playing video.
            isVideoShowing = true;
            ShowVideo();

        }

        void OnDisable()
        {

        }

        #endregion


        #region METHODS
        /// <summary>
        /// Method shows video (first vungle, after the youtube)
        /// </summary>
        public void ShowVideo()
        {        
            if (isPurchased)
            {
                OnCloseVungleVideo();
            }
            else
            {
                ShowVungleVideoIfNeed();
            }
        }

        /// <summary>
        /// Method returns player to his last menu he was in
        /// Must be called after management of Youtube response
        /// </summary>
        public void ReturnToLastMenu()
        {
            // The previous menu comes from lastTransition under the transition_WatchVideo key.
            // With no GameMenuController, the same entry is used to load a level.
            if (isMusicOn && GameManager.Instance.AudioManager.MuteMusic)
            {
                GameManager.Instance.AudioManager.MuteMusic = false;
            }
            if (GameManager.Instance.GameMenuController != null)
            {
                GameManager.Instance.GameMenuController.MakeTransition(
                    GameManager.Instance.lastTransition[TransitionMenuType.transition_WatchVideo]);
            }
            else
            {
    			Application.LoadLevel(GameManager.Instance.lastTransition[TransitionMenuType.transition_WatchVideo]);
            }
        }

        void ShowVungleVideoIfNeed()
        {
            // With no Vungle controller assigned, the MoPub interstitial is shown directly.
            if (vungleController != null)
            {
                vungleController.PlayVungleVideo();
            }
            else
            {
                MoPubController.ShowInterstitialAd();
            }
        }

        void OnVungleUnavailable()
        {
            // The MoPub interstitial is used as the fallback ad. Its dismiss, click and failure
            // events also lead to the walkthrough.
            MoPubController.ShowInterstitialAd();
        }

        void OnCloseVungleVideo()
        {
            if (isWalkthroughStarted)
                return;
            isWalkthroughStarted = true;
            // CurrentVideoIndex must be a valid index into kVideoURL for the external path.
            ShowWalkthroughVideo(GameManager.Instance.CurrentVideoIndex);
        }

        void ShowWalkthroughVideo(int levelVideoIndex)
        {
            // In-app playback needs the SDK check and a non-Amazon platform. Otherwise the video
            // opens outside the app.
            if (isSDKVersionAvailable && GameConstants.CurrentPlatform != CustomPromotion.Settings.Platform.Amazon)
            {
                GameManager.Instance.PlayVideoWithParameters(levelVideoIndex,true,true); // WORK WITH YT 
            }
            else
            {
                youtubeIsPlayingNow = true;
                Application.OpenURL(GameConstants.kYouTubePrefix + GameConstants.kVideoURL[levelVideoIndex]);
            }
        }

        /// <summary>
        /// Метод проверяет вернулся ли плеер в сцену после воспроизведения видео
        /// </summary>
        void OnWalkthroughVideoStop(Boomlagoon.JSON.JSONObject result)
        {
            // The result is ignored. Clearing both flags keeps a later resume or focus from
            // returning a second time.
            youtubeIsPlayingNow = false;
            isVideoShowing = false;
            ReturnToLastMenu();
        }
        #endregion //METHODS
    }
}
