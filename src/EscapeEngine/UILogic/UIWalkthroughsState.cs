/*
 * Walkthrough UI states, numbered 0 to 3 from lock through complete.
 */
using EscapeEngine.UILogic;
using UnityEngine;

namespace EscapeEngine.UILogic
{
    public enum UIWalkthroughsState
    {
        walkthroughs_Lock = 0,
        walkthroughs_Close,
        walkthroughs_Open,
        walkthroughs_Complete
    }
}
