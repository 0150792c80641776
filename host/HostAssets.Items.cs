// The items' assets: the "+N" tip the HUD shows when a skill or a buff adds score or coins (its value label
// and a short clip), and the coin jar's reward tip clip. The pick-up jars are the roads' item prefabs, one
// per item number below 100.
using UnityEngine;

namespace Host
{
    public static partial class HostAssets
    {
        internal static GameObject BuffTipPrefab;

        static partial void RegisterItems()
        {
            Clip("RewardCoinTipAnim", 1.5f);
            BuffTipPrefab = Prefab("BuffTip");
            BuffTipAnim tip = BuffTipPrefab.AddComponent<BuffTipAnim>();
            tip.Anim = BuffTipPrefab.AddComponent<Animation>();
            tip.Anim.clip = Clip("BuffTipAnim", 1f);
            using (EngineLoop.AssetScope()) tip.BuffValueTxt = Scenes.Child(BuffTipPrefab, "Value").AddComponent<UILabel>();
        }
    }
}
