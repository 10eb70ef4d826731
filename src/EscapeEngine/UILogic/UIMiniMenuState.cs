using UnityEngine;

namespace EscapeEngine.UILogic
{
    /// <summary>
    /// What an alert tells the player.
    /// </summary>
    public enum UIMiniMenuState
    {
        state_InternetError = 0
    }
}
