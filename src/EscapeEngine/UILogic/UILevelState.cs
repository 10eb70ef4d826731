/*
 * UI level states in the reverse of LevelState's order: complete is 0 and lock is 3.
 */
using UnityEngine;

namespace EscapeEngine.UILogic
{
    public enum UILevelState
    {
        level_Complete = 0,
        level_Open = 1,
        level_Close = 2,
        level_Lock = 3 
    }
}
