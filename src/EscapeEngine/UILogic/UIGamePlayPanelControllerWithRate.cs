using UnityEngine;

namespace EscapeEngine.UILogic
{
    public class UIGamePlayPanelControllerWithRate : MonoBehaviour
    {
        /// <summary>
        /// Set once the player has gone to rate the game.
        /// </summary>
        public static bool WasRate;
    }
}
