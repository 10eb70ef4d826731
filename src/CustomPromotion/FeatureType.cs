/*
 * Names promotion placement slots; None is 0, the rest 1 to 3.
 */
using UnityEngine;
using EscapeEngine;

namespace CustomPromotion
{
    public enum FeatureType
    {
        None = 0,
        MainMenuFeature, 
        MoreGamesFirstFeature, 
        MoreGamesSecondFeature
    }
}
