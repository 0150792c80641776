// The run's assets: the hero prefabs Prefabs/Hero/ROLE1..7 (animation, anim-event receiver, hero, texture,
// face, and the child objects found by tag: "WeaponRoot1", "shoe"), the paper plane, the seven weapons,
// the effects by EFFECT_TYPE, and the clips whose length and events the run waits for.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
    public static partial class HostAssets
    {
        /// <summary>
        /// Paper plane prefab, given a "Seat" child when RegisterRun builds it.
        /// </summary>
        internal static GameObject PaperPlanePrefab;
        /// <summary>
        /// WeaponPrefabs holds (WeaponType)i at index i for i from 0 to 6, and EffectPrefabs keeps
        /// the order in which Enum.GetValues returns EFFECT_TYPE.
        /// </summary>
        internal static List<GameObject> WeaponPrefabs, EffectPrefabs;

        /// <summary>
        /// Clip lengths and event times are in seconds; every event here falls within its clip, and
        /// the end events sit exactly at the clip's length.
        /// </summary>
        static partial void RegisterRun()
        {
            // The hero's clips: a throw lets the weapon go mid-swing; a look back makes a face.
            Clip("run", 0.8f);
            Clip("jump", 0.8f); Clip("jump1", 0.8f); Clip("jump2", 0.8f);
            // Both attacks release the weapon at 0.3 s, halfway through the 0.6 s swing, and
            // report the end at 0.6 s.
            Clip("attack1", 0.6f, Event(0.3f, "_event_weaponaway_start"), Event(0.6f, "_event_Animation_End"));
            Clip("attack2", 0.6f, Event(0.3f, "_event_weaponaway_start"), Event(0.6f, "_event_Animation_End"));
            Clip("hurt", 0.5f); Clip("Dead", 1f); Clip("Plane", 1f); Clip("Joke1", 2f);
            Clip("Jump2LeftAnim", 0.45f); Clip("Jump2RightAnim", 0.45f);
            // The look-back face lasts from 0.2 s to 0.8 s of the one-second clip.
            Clip("LookBack", 1f, Event(0.2f, "_event_lookhead_start"), Event(0.8f, "_event_lookhead_end"));
            // The camera's start: its end starts the run truly.
            Clip("CameraRootAnim", 2f, Event(2f, "AnimCallBack_GameTrulyStart"));
            // The fly-in plays the take-off effect after 1 s and starts the run at 3 s, the clip's
            // end, one second later than the plain camera start does.
            Clip("CameraRootFlyAnim", 3f, Event(1f, "AnimCallBack_PlayPaperPlaneTakeOffEffect"), Event(3f, "AnimCallBack_GameTrulyStartAfterFly"));

            // Heroes are registered as resources ROLE1 to ROLE7, and each prefab's HeroType equals
            // its number n.
            for (int n = 1; n <= 7; n++) Resources.Register("Prefabs/Hero/ROLE" + n, HeroPrefab(n));

            PaperPlanePrefab = Prefab("PaperPlane");
            using (EngineLoop.AssetScope()) Scenes.Child(PaperPlanePrefab, "Seat");

            WeaponPrefabs = new List<GameObject>();
            for (int i = 0; i < 7; i++)
            {
                GameObject w = Prefab("Weapon" + (WeaponType)i);
                w.tag = "Weapon";
                Weapon weapon = w.AddComponent<Weapon>();
                weapon.WeaponType = (WeaponType)i;
                // No collider is added here, so this relies on the one the prefab already carries
                // and shrinks it to a 0.3-unit cube.
                w.GetComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.3f);
                using (EngineLoop.AssetScope()) weapon.WeaponSpecialEffect = Scenes.Child(w, "Effect");
                WeaponPrefabs.Add(w);
            }

            EffectPrefabs = new List<GameObject>();
            foreach (EFFECT_TYPE t in System.Enum.GetValues(typeof(EFFECT_TYPE)))
            {
                GameObject e = Prefab(t.ToString());
                // Only the blood effect gets a script; every other effect stays a bare prefab.
                if (t == EFFECT_TYPE.EFFECT_BLOOD) e.AddComponent<EffectBlood>();
                EffectPrefabs.Add(e);
            }
        }

        static GameObject HeroPrefab(int n)
        {
            GameObject g = Prefab("ROLE" + n);
            g.AddComponent<Animation>();
            g.AddComponent<Hero>().HeroType = n;
            RoleAnimEvent ev = g.AddComponent<RoleAnimEvent>();
            ExpressionLogic face = g.AddComponent<ExpressionLogic>();
            RoleTexture tex = g.AddComponent<RoleTexture>();
            using (EngineLoop.AssetScope())
            {
                Scenes.Child(g, "WeaponRoot1").tag = "WeaponRoot1";
                Scenes.Child(g, "shoe").tag = "shoe";
                Renderer body = Scenes.Child(g, "Body").AddComponent<SkinnedMeshRenderer>();
                face.EyeRenderer = Scenes.Child(g, "Eye").AddComponent<MeshRenderer>();
                face.MouthRenderer = Scenes.Child(g, "Mouth").AddComponent<MeshRenderer>();
                ev.m_LaserEffect = Scenes.Child(g, "Laser");
                ev.m_LaserEffect.AddComponent<MeshRenderer>();
                ev.m_RolePosObj = Scenes.Child(g, "RolePos").transform;
                // RolePos sits 1 unit above the hero's origin, and the HP tip root sits 2.2 units
                // above it.
                ev.m_RolePosObj.localPosition = new Vector3(0f, 1f, 0f);
                ev.HPTipRootTrans = Scenes.Child(g, "HPTipRoot").transform;
                ev.HPTipRootTrans.localPosition = new Vector3(0f, 2.2f, 0f);
                // The one skinned body renderer is shared by the anim-event receiver's array and
                // the texture script's list.
                ev.m_HeroRenderers = new Renderer[] { body };
                tex.ModelRendererLst = new List<Renderer> { body };
            }
            // A 1x1 texture named BeHit is what RoleTexture gets as its texture to change to.
            tex.Texture2Change = new Texture2D(1, 1) { name = "BeHit" };
            // The receiver holds a reference to itself and to the face logic on the same root.
            ev.m_RoleAnimEvent = ev;
            ev.m_ExpressionLogicObj = face;
            return g;
        }
    }
}
