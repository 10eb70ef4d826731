/*
 * Drives a walkthrough tile's look from one of four states. SetWalkthroughsState stores the state
 * for GetWalkthroughsState and sets the mask tint, plus which of the mask sign and additional sign
 * sprites are shown. SetCaption and SetBackgroundImage change the label text and the level image
 * independently of the state.
 */
using UnityEngine;

namespace EscapeEngine.UILogic
{
    //For controll walkthroughs sprites and caption attached to it.
   public class WalkthroughsUIController : MonoBehaviour
   {
       private const string strLockSignMask         = "sign_lock";
       private const string strCompleteSignMask     = "sign_complete";

       
       [SerializeField]
       public UISprite     maskSprite;
       [SerializeField]
       public UISprite     maskSignSprite;
       
       //For additional sprites for some levels 
       [SerializeField]
       public UISprite     additionalSign;
       [SerializeField]
       public UISprite     levelImage;
       [SerializeField]
       public UILabel      caption;
       
       /// <summary>
       /// Holds the enum's default value until SetWalkthroughsState is first called; nothing in
       /// this class sets it on startup.
       /// </summary>
       private  UIWalkthroughsState walkthroughsState;
       
       //Colors for controll states
       private Color        completeColor        = new Color(0.28627452f, 0.41568628f, 0.13725491f, 0.6f);
       /// <summary>
       /// Fully transparent, so an open tile shows its level image with no tint.
       /// </summary>
       private Color        openColor            = new Color(1f,   1f,   1f,   0.0f);    //255 255 255
       private Color        closeColor           = new Color(0.52156866f, 0.52156866f, 0.52156866f, 0.7f);
       private Color        lockColor            = new Color(0.14901961f, 0.13333334f, 0.45490196f , 0.5f);
       
       public void SetWalkthroughsState(UIWalkthroughsState newState)
       {
           walkthroughsState = newState;
           switch(newState)
           {
               // Lock and Complete share maskSignSprite and differ only by sprite name, so the
               // name is set every time before the sprite is enabled.
               case UIWalkthroughsState.walkthroughs_Lock:
                   maskSprite.color        = lockColor;
                   maskSignSprite.spriteName = strLockSignMask;
                   maskSignSprite.enabled  = true;
                   // The additional sign is hidden only in the Lock state.
                   additionalSign.enabled  = false;
                   break;
                   
               case UIWalkthroughsState.walkthroughs_Close:
                   maskSprite.color        = closeColor;
                   // Close and Open differ only in mask colour: closeColor greys the tile at 0.7
                   // alpha.
                   maskSignSprite.enabled  = false;
                   additionalSign.enabled  = true;
                   break;
                
               case UIWalkthroughsState.walkthroughs_Open:
                   maskSprite.color        = openColor;
                   maskSignSprite.enabled  = false;
                   additionalSign.enabled  = true;
                   break;
                   
               case UIWalkthroughsState.walkthroughs_Complete:
                   maskSprite.color        = completeColor;
                   maskSignSprite.spriteName = strCompleteSignMask;
                   maskSignSprite.enabled  = true;
                   additionalSign.enabled  = true;
                   break;
                   
           }
       }
       
       public UIWalkthroughsState GetWalkthroughsState()
       {
           return walkthroughsState;
       }
       
       public void SetCaption(string strCaption)
       {
           caption.text           = strCaption;
       }
       
       /// <summary>
       /// Width and height are read before spriteName changes so that, when bSizeAsInPrefab is
       /// true, the widget is restored to the size it had before the swap.
       /// </summary>
       public void SetBackgroundImage(string imgAtlasName, bool bSizeAsInPrefab)
       {
           int         orgWidth   = levelImage.width;
           int         orgHeight  = levelImage.height;
           levelImage.spriteName  = imgAtlasName;
           
           if (bSizeAsInPrefab)
           {
               levelImage.width   = orgWidth;
               levelImage.height  = orgHeight;
           }
       }
   }
}
