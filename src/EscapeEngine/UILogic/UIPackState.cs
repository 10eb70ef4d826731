/*
 * Two states, locked or purchased; a default-valued field is pack_Lock, being zero.
 */
using UnityEngine;

namespace EscapeEngine.UILogic
{
    public enum UIPackState
    {
        pack_Lock = 0,
        pack_Purchased
    }
}
