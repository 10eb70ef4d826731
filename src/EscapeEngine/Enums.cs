/*
 * Declares shared engine enumerations for level progress, click events, gameplay action kinds,
 * game transition states, transition menu entries and bonus-pack purchases.
 */
using UnityEngine;
using EscapeEngine.UILogic;
using System.Xml.Serialization;

namespace EscapeEngine
{
    /// <summary>
    /// No member has value 1, so casting 1 gives an unnamed state. The numbering also differs from
    /// UILevelState, so a cast maps Level_Lock (0) to level_Complete.
    /// </summary>
    public enum LevelState
    {
        Level_Lock = 0,
        Level_Close = 2,
        Level_Open = 3,
        Level_Complete = 4
    }

    public enum GameplayEvent
    {
        SimpleClick = 0,
        FirstClick = 1,
        NotFirstClick = 2,
        ClickWithInventoryObject = 3,
        AnyClick = 4
    }

    public enum GameplayActionType
    {
        /// <summary>
        /// Null is 0, so an unassigned action type field reads as Null. The members after it count
        /// up from 1.
        /// </summary>
        Null = 0,
        RemoveObject,
        ShowObject,
        StartMinigame,
        ChangeLocation,
        ChangeLevel,
        ShowMessage,
        AddObjectToInventory,
        ActivateObject,
        DeactivateObject,
        ChangePosition,
        ChangeRotation,
        ChangeColor        
    }

    public enum GameTransitionState
    {
        OnLevel = 0,
        MainMenu,
        GameFinish
    }

    public enum TransitionMenuType
    {
        transition_Rate = 0,
        transition_Bonus = 1, 
        transition_HowToPlay = 2, 
        transition_Walkthroughs = 3,
        transition_WatchVideo = 4, 
        transition_MoreGamesAndroid = 5
    }

    /// <summary>
    /// The store purchases of the bonus packs.
    /// </summary>
    public enum PurchaseIDType
    {
        Pack1 = 0,
        Pack2
    }


}
