using UnityEngine;

namespace EscapeEngine.UILogic
{
    /// <summary>
    /// A small alert over the menu, hidden until it is given a state.
    /// </summary>
    public class AlertUIController : MonoBehaviour
    {
        private UIMiniMenuState alertState;

        public void SetAlertState(UIMiniMenuState newState)
        {
            alertState = newState;
            gameObject.SetActive(true);
        }
    }
}
