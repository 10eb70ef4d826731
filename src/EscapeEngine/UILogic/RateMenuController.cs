using UnityEngine;
using System;
using CustomPromotion.Settings;
namespace EscapeEngine.UILogic
{
	/// <summary>
	/// Controller for Rate Me menu.
	/// </summary>
	public class RateMenuController : MonoBehaviour
	{
		[SerializeField]
		AlertUIController alert;
        UniRate rate;
		bool isMusic;

		void Update(){

			// Android's back key arrives as KeyCode.Escape; the platform check keeps Escape on
			// other platforms from skipping.
			if(Application.platform == RuntimePlatform.Android && UnityEngine.Input.GetKeyDown(KeyCode.Escape))
			{
				OnSkipButtonClick();
			}
		}

        /// <summary>
        /// Raises the application pause event.
        /// </summary>
        /// <param name="isPause">If set to <c>true</c> is pause.</param>
        void OnApplicationPause(bool isPause)
        {
            // Returning from the store page can raise either pause or focus, so both restore
            // music, and only once after the rate flow muted it.
            if (!isPause && isMusic)
            {
                GameManager.Instance.AudioManager.MuteMusic = false;
                isMusic = false;
            }
        }

        /// <summary>
        /// Raises the application focus event.
        /// </summary>
        /// <param name="isFocus">If set to <c>true</c> is focus.</param>
        void OnApplicationFocus(bool isFocus)
        {
            if (isFocus && isMusic)
            {
                GameManager.Instance.AudioManager.MuteMusic = false;
                isMusic = false;
            }
        }

        /// <summary>
        /// Raises the rate button click event.
        /// </summary>
        public void OnRateButtonClick()
        {
            GameManager.Instance.AudioManager.PlaySound("Tap the screen");
            // The store page is opened only when internet is available; otherwise the error alert
            // is shown.
            GameManager.Instance.IsInternetAvailable(StartRate, NotInternet);
        }

        /// <summary>
        /// Starts the rate.
        /// </summary>
        void StartRate()
        {
            // Records whether music was playing before muting, so music the player had already
            // muted stays muted on return.
            isMusic = !GameManager.Instance.AudioManager.MuteMusic;
            if (!GameManager.Instance.AudioManager.MuteMusic)
            {
                GameManager.Instance.AudioManager.MuteMusic = true;
            }
            switch (GameConstants.CurrentPlatform)
            {
                case(Platform.Android):
                    Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME");
                    break;
                case(Platform.Amazon):
                    Application.OpenURL("amzn://apps/android?p=YOUR_PACKAGE_NAME");
                    break;
                case(Platform.IOs):
                    Application.OpenURL("https://itunes.apple.com/us/app/hollywood-escape/idYOUR_APP_ID?ls=1&mt=8");
                    break;
            }
            UIGamePlayPanelControllerWithRate.WasRate = true;
        }

        /// <summary>
        /// If device havent internet.
        /// </summary>
        void NotInternet()
        {
            // alert is an optional serialized reference; without it a missing connection shows
            // nothing.
            if (alert != null)
            {
                alert.SetAlertState(UIMiniMenuState.state_InternetError);
            }
        }

        /// <summary>
        /// Raises the skip button click event.
        /// </summary>
        public void OnSkipButtonClick()
        {
            DestroyRateMeObject();
            GameManager.Instance.AudioManager.PlaySound("Tap the screen");
            if (GameManager.Instance.GameMenuController != null)
            {             
                // The stored rate transition picks the exit: the close action closes the whole
                // menu, "RateMeInScene" closes only this popup, and any other value is a menu
                // transition.
                if (GameManager.Instance.lastTransition[TransitionMenuType.transition_Rate].Equals(GameConstants.RateMeCloseAction))
                {
                    GameManager.Instance.GameMenuController.CloseMenu();
                }
                else if (GameManager.Instance.lastTransition[TransitionMenuType.transition_Rate].Equals("RateMeInScene"))
                {
                    GameManager.Instance.GameMenuController.CloseRateMeMenu();
                }
                else
                {
                    GameManager.Instance.GameMenuController.MakeTransition(GameManager.Instance.lastTransition[TransitionMenuType.transition_Rate]);
                }
            }
            else
            {
                // Without a GameMenuController, the stored rate transition is loaded as a scene.
                Application.LoadLevel(GameManager.Instance.lastTransition[TransitionMenuType.transition_Rate]);
            }
        }

        /// <summary>
        /// Raises the destroy event.
        /// </summary>
        void OnDestroy()
        {
        }

        /// <summary>
        /// Destroies the rate me object.
        /// </summary>
        void DestroyRateMeObject()
        {
        }
	}
}
