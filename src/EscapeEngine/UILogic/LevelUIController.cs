using UnityEngine;
using EscapeEngine.UILogic;

namespace EscapeEngine.UILogic
{
    /// <summary>
    /// This script is found in LevelCellPrefab and is used to carry and rule ui settings for one level instance.
    /// </summary>
    public class LevelUIController : MonoBehaviour {
        [SerializeField]
        public UISprite maskSprite;
        [SerializeField]
        public UISprite maskSignSprite;
        [SerializeField]
        public UISprite levelImage;
        [SerializeField]
        public UILabel  caption;
        
        /// <summary>
        /// Components are in the 0–1 range, for example 73/255 ≈ 0.29. Alpha sets how strongly the
        /// mask covers the image.
        /// </summary>
        private Color completeColor = new Color(73.0f/255.0f,106.0f/255.0f,35.0f/255.0f,0.6f);
        /// <summary>
        /// Alpha 0 leaves open levels untinted.
        /// </summary>
        private Color openColor     = new Color(1.0f,1.0f,1.0f,0.0f);
        private Color closeColor    = new Color(133.0f/255.0f,133.0f/255.0f,133.0f/255.0f,0.7f);
        private Color lockColor     = new Color(38.0f/255.0f,34.0f/255.0f,116.0f/255.0f,0.5f);
        
        /// <summary>
        /// Close until SetLevelState is called, and GetLevelState reports that default.
        /// </summary>
        private UILevelState levelState = UILevelState.level_Close;  

        const string strCompleteSignMask = "sign_complete";
        const string strLockSignMask = "sign_lock";
        const string strRibbonComplete  = "ribbon_green";
        const string strRibbonOpen      = "ribbon_blue";
        const string strRibbonClose     = "ribbon_gray";

    	// Use this for initialization
    	void Start () 
        {
    	
    	}
    	


        /// <summary>
        /// Sets state of level. As Well it sets ribbon mask color. 
        /// </summary>
        /// <param name="currentLevelState">
        /// Current level state. The value of type UILevelState.
        /// </param>
        public void SetLevelState(UILevelState    currentLevelState)
        {
            levelState = currentLevelState;

            // Complete and Lock show the sign with their own sprite, while Open and Close hide it.
            // An unlisted value is still stored but leaves the mask as it was.
            switch (currentLevelState)
            {
                case UILevelState.level_Complete:
                    maskSprite.color = completeColor;
                    maskSignSprite.spriteName = strCompleteSignMask;
                    maskSignSprite.enabled = true;
                    break;
                case UILevelState.level_Open:
                    maskSprite.color = openColor;
                    maskSignSprite.enabled = false;
                    break;
                case UILevelState.level_Close:
                    maskSprite.color = closeColor;
                    maskSignSprite.enabled = false;
                    break;
                case UILevelState.level_Lock:
                    maskSprite.color = lockColor;
                    maskSignSprite.spriteName = strLockSignMask;
                    maskSignSprite.enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Gets the state of the level.
        /// </summary>
        /// <returns>
        /// The level state.
        /// </returns>
        public UILevelState GetLevelState() 
        {
            return levelState;
        }

        /// <summary>
        /// Sets the level caption to that is in parameter strCaption.
        /// </summary>
        /// <param name="strCaption">
        /// String contains new caption.
        /// </param>
        public void SetLevelCaption(string strCaption) 
        {
            // Requires caption to be assigned, since it is used without a null check.
            caption.text = strCaption;
        }

        /// <summary>
        /// Sets the background image to image with name imgAtlasName in labyrinthMainAtlas.
        /// Restores its size if bSizeAsInPrefab is true to remain size set in editor.
        /// </summary>
        /// <param name="imgAtlasName">
        /// Image atlas name.
        /// </param>
        /// <param name="bSizeAsInPrefab">
        /// The size as in prefab.
        /// </param>
        public void SetBackgroundImage(string imgAtlasName, bool bSizeAsInPrefab)
        {
            // The size is read before the sprite swap so it can be put back if the swap changes
            // it.
            int oldWidth = levelImage.width;            
            int oldHeight= levelImage.height;           //saves old size
            levelImage.spriteName = imgAtlasName;       //sets atlas image
            // When false, the widget keeps whatever size the new sprite gives it.
            if(bSizeAsInPrefab)                         //restores old size
            {
                levelImage.width = oldWidth;
                levelImage.height = oldHeight;
            }
        }

      
        
    }
}
