using System.Collections.Generic;
using UnityEngine;

namespace EscapeEngine
{
    public class PackConfigManager : MonoSingleton<PackConfigManager>
    {
        /// <summary>
        /// 0 is the main pack, open; 1 and 2 are the bonus packs, locked until bought. The
        /// purchase flow is not in this code.
        /// </summary>
        [SerializeField]
        private List<PackConfig> packs = new List<PackConfig>
        {
            new PackConfig { IsPackOpen = true },
            new PackConfig(),
            new PackConfig()
        };

        public PackConfig GetPackByIndex(int index)
        {
            return packs[index];
        }
    }
}
