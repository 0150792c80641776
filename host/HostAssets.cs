// The host's assets: prefabs, animation clips (length and events) and sound clips that the game's code asks
// for by name, kept as small as the game allows. Prefabs are blank objects carrying the components and tags the
// game's code looks for. Each part of the game registers its own in HostAssets.<Part>.cs.
using UnityEngine;

namespace Host
{
    public static partial class HostAssets
    {
        /// <summary>
        /// Every part registers on each Start before any scene is built, because Scenes reads the
        /// lists set here, such as BossPrefabs.
        /// </summary>
        public static void Register()
        {
            RegisterShared();
            RegisterRoads();
            RegisterRun();
            RegisterSoundAndTutorial();
            RegisterItems();
            RegisterPanels();
            RegisterBossesAndLottery();
            RegisterPay();
        }

        /// <summary>
        /// These are partial methods. A part with no implementation compiles to nothing, and its
        /// call in Register is removed.
        /// </summary>
        static partial void RegisterShared();
        static partial void RegisterRoads();
        static partial void RegisterRun();
        static partial void RegisterSoundAndTutorial();
        static partial void RegisterItems();
        static partial void RegisterPanels();
        static partial void RegisterBossesAndLottery();
        static partial void RegisterPay();

        /// <summary>A blank prefab: an asset object (not in the scene) that Instantiate copies.</summary>
        public static GameObject Prefab(string name)
        {
            // Made under AssetScope, so the object is not in the scene.
            using (EngineLoop.AssetScope()) return new GameObject(name);
        }

        public static AnimationClip Clip(string name, float length, params AnimationEvent[] events)
        {
            AnimationClip c = new AnimationClip(name, length);
            foreach (AnimationEvent e in events) c.AddEvent(e);
            // Unlike new AnimationClip alone, this also registers the clip.
            AnimationClip.Register(c);
            return c;
        }

        public static AnimationEvent Event(float time, string function)
        {
            return new AnimationEvent { time = time, functionName = function };
        }
    }
}
