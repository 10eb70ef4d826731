/*
 * Two states, locked or purchased; a default-valued field is packageIn_Lock, being zero.
 */
using UnityEngine;

namespace EscapeEngine.UILogic
{
    public enum UIPackageInState
    {
        packageIn_Lock = 0,
        packageIn_Purchased
    }
}
