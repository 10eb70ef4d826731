using UnityEngine;
using EscapeEngine.UILogic;

namespace EscapeEngine.UILogic
{
    /// <summary>
    /// This script is responsible for UI settings for one 'play all levels' instance.
    /// </summary>
    public class AllInPackageUIController : MonoBehaviour {
        [SerializeField]
        public UISprite ribbon;    
        [SerializeField]
        public UILabel caption;
        
        /// <summary>
        /// Holds the enum's zero value until SetAllInPackageState is called.
        /// </summary>
        private UIPackageInState packageInState;  

    	/// <summary>
    	/// Use this for initialization
        /// </summary>
    	void Start () 
        {
    	
    	}
    	
        /// <summary>
        /// Sets state of AllInPackage button.
        /// </summary>
        /// <param name="newState">
        /// New package state. The value of type UIPackageInState.
        /// </param>
        public void SetAllInPackageState(UIPackageInState newState)
        {
            // Only the stored state changes here. Ribbon and caption are left untouched in both
            // cases.
            packageInState = newState;

            switch (newState)
            {
                case UIPackageInState.packageIn_Lock:
                    break;
                case UIPackageInState.packageIn_Purchased:
                    break;
            }
        }

        /// <summary>
        /// Gets the state of the package.
        /// </summary>
        /// <returns>
        /// The package state.
        /// </returns>
        public UIPackageInState GetPackageInState() 
        {
            return packageInState;
        }

        /// <summary>
        /// Sets the corresponding caption to that is in parameter strCaption.
        /// </summary>
        /// <param name="strCaption">
        /// String contains new caption.
        /// </param>
        public void SetCaption(string strCaption) 
        {
            // The caption is optional. With none assigned, the call does nothing.
            if(caption != null)
            caption.text = strCaption;
        }
    }
}
