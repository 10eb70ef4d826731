using UnityEngine;

namespace EscapeEngine.UILogic
{
    /// <summary>
    /// The in-scene menu: its panels, each named as the transitions name it, and the rate-me popup.
    /// </summary>
    public class GameMenuController : MonoBehaviour
    {
        [SerializeField]
        private GameObject[] panels;

        [SerializeField]
        private GameObject rateMePopup;

        void Awake()
        {
            GameManager.Instance.GameMenuController = this;
        }

        void OnDestroy()
        {
            if (GameManager.Instance.GameMenuController == this)
                GameManager.Instance.GameMenuController = null;
        }

        /// <summary>
        /// Hides the other panels, then shows the named one last: a panel that is shown can finish
        /// at once and make a transition of its own.
        /// </summary>
        public void MakeTransition(string panelName)
        {
            GameObject target = null;
            foreach (GameObject panel in panels)
            {
                if (panel.name == panelName)
                    target = panel;
                else
                    panel.SetActive(false);
            }
            if (target != null)
                target.SetActive(true);
        }

        /// <summary>
        /// Back to the game.
        /// </summary>
        public void CloseMenu()
        {
            foreach (GameObject panel in panels)
                panel.SetActive(false);
        }

        public void CloseRateMeMenu()
        {
            rateMePopup.SetActive(false);
        }
    }
}
