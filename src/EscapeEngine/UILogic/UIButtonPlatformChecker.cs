/*
 * Hides its own GameObject at Awake depending on the platform. On Amazon a Bonus button is hidden
 * and a MoreGames button kept; on every other platform the MoreGames button is hidden and the
 * Bonus button kept.
 */
using UnityEngine;

namespace EscapeEngine.UILogic
{
    public class UIButtonPlatformChecker : MonoBehaviour
    {
        public enum UIButtonType
        {
            btn_MoreGames = 0,
            btn_Bonus,
        }

        public UIButtonType currentButtonType    = UIButtonType.btn_Bonus;

        void Awake()
        {
            if (GameConstants.CurrentPlatform == CustomPromotion.Settings.Platform.Amazon)
            {
                if (currentButtonType == UIButtonType.btn_Bonus)
                {
                    gameObject.SetActive(false);
                }

                return;
            }

            if (currentButtonType == UIButtonType.btn_MoreGames)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
