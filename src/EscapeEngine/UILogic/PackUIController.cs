/*
 * Shows a bonus pack tile as either locked or purchased. On Start it asks PackConfigManager
 * whether pack 1 (for purchaseType Pack1) or pack 2 (for any other type) is open. It passes the
 * result to SetPackState, which sets the caption text and colour, the mask tint and whether the
 * sign sprite is visible, and records the state for GetPackState. SetCaption can later overwrite
 * the caption text without changing the stored state.
 */
using UnityEngine;

namespace EscapeEngine.UILogic
{
   public class PackUIController : MonoBehaviour
   {
       private const string strPurchasedLabelText = "PURCHASED";
       private const string strUnlockLabelText = "UNLOCK BONUS\t\n PACK ";
       
       [SerializeField]
       public UISprite         levelImage;
		
       [SerializeField]
       public UILabel          caption;

       [SerializeField]
       public UISprite         mask;
       [SerializeField]
       public UISprite         signSprite;

       public PurchaseIDType   purchaseType;
       
       private UIPackState      packState;
       private Color purchasedTextColor            = new Color(1f, 0.87058824f, 0, 1f);
       private Color purchasedMaskColor            = new Color(1f, 0.87058824f, 0, 0.3f);
       
       private Color transparentColor              = new Color(0, 0, 0, 0);
       void Start()
       {
           // Every purchaseType other than Pack1 reads pack index 2.
           if (purchaseType == PurchaseIDType.Pack1)
           {
               if (MonoSingleton<PackConfigManager>.Instance.GetPackByIndex(1).IsPackOpen)
                   SetPackState(UIPackState.pack_Purchased);
               else
               	SetPackState(UIPackState.pack_Lock);

           }
           else
           {
               if (MonoSingleton<PackConfigManager>.Instance.GetPackByIndex(2).IsPackOpen)
                   SetPackState(UIPackState.pack_Purchased);
               else
               	SetPackState(UIPackState.pack_Lock);
           }
       }

       public void SetPackState(UIPackState newState)
       {
           packState = newState;
           // Any other UIPackState value is still stored in packState but leaves the widgets as
           // they were.
           switch(newState)
           {
               case UIPackState.pack_Lock:
                   // Concatenating an int appends the digit to the unlock text, so the caption
                   // ends in 1 for Pack1 and in 2 otherwise.
                   caption.text    		 = purchaseType == PurchaseIDType.Pack1 ? strUnlockLabelText+1 : strUnlockLabelText+2;
                   caption.color           = Color.white;
                   // A fully transparent mask leaves the level image untinted while the pack is
                   // locked.
                   mask.color              = transparentColor;
                   signSprite.enabled      = false;
                   break;
               
               case UIPackState.pack_Purchased:
                   caption.text            = strPurchasedLabelText;
                   caption.color           = purchasedTextColor;
                   mask.color              = purchasedMaskColor;
                   signSprite.enabled      = true;
                   break;
           }
       }
       
       public UIPackState GetPackState()
       {
           return packState;
       }
       
       public void SetCaption(string strCaption)
       {
           caption.text           = strCaption;
       }

       /// <summary>
       /// Width and height are read before spriteName changes so that, when bSizeAsInPrefab is
       /// true, the widget is put back to the size it had before the swap.
       /// </summary>
       private void SetBackgroundImage(string imgAtlasName, bool bSizeAsInPrefab)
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
