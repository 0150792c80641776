// Unity scenes are not files here: the host builds them in code. The first scene holds UI_MainMenu, which
// loads "game". The "game" scene holds the UI Root with its thirteen panels, and each of the game's
// singletons on its object; each part of the game adds its own objects in its Scenes.<Part>.cs file.
// Serialised references left unset are then filled with blank placeholders.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        // Panel object under /UI Root/ and the logic component on it.
        public static readonly string[][] Panels =
        {
            new[] { "InitPanel", "InitPanelLogic" },
            new[] { "MainPanel", "MainPanelLogic" },
            new[] { "PausePanel", "PausePanelLogic" },
            new[] { "OptionsPanel", "OptionPanelLogic" },
            new[] { "DailyLogPanel", "DailyLogPanel" },
            new[] { "FinishPanel", "FinishPanelLogic" },
            new[] { "RecordPanel", "RecordPanelLogic" },
            new[] { "CharacterPanel", "CharacterPanelLogic" },
            new[] { "PowerupsPanel", "PowerupsPanelLogic" },
            new[] { "UpgradePanel", "UpgradePanelLogic" },
            new[] { "ItemBeginPanel", "ItemBeginPanelLogic" },
            new[] { "LotteryPanel", "LotteryView" },
            new[] { "QuestionPanel", "QuestionPanelLogic" },
        };

        /// <summary>
        /// Order matters: the first root must be LocalInfoLogic, because BuildGame moves s_Roots[0]
        /// to the end.
        /// </summary>
        static readonly List<GameObject> s_Roots = new List<GameObject>();
        /// <summary>
        /// This maps each type to the last component placed for it, and a later Place of the same
        /// type overwrites the entry.
        /// </summary>
        static readonly Dictionary<Type, Component> s_Placed = new Dictionary<Type, Component>();
        static GameObject s_UIRoot;

        public static void Load(string level)
        {
            // Any other level name builds nothing.
            if (level == "game") BuildGame();
        }

        public static void BuildMainMenu()
        {
            GameObject menu;
            // The menu is built inside the asset scope and only added to the scene after the scope
            // ends.
            using (EngineLoop.AssetScope())
            {
                menu = new GameObject("UI_MainMenu");
                menu.AddComponent<UI_MainMenu>();
                Placeholders.Fill(menu);
            }
            EngineLoop.AddToScene(menu);
        }

        static void BuildGame()
        {
            // Both lists are cleared so that loading "game" again does not carry over the old
            // roots or components.
            s_Roots.Clear();
            s_Placed.Clear();
            using (EngineLoop.AssetScope())
            {
                // This must stay the first Root call, because it becomes the start object that is
                // moved to the end.
                Place("LocalInfoLogic", Root("LocalInfoLogic"));
                s_UIRoot = Root("UI Root");
                foreach (string[] p in Panels)
                {
                    GameObject panel = Child(s_UIRoot, p[0]);
                    panel.AddComponent<TweenScale>();
                    panel.AddComponent<TweenPosition>();
                    Place(p[1], panel);
                }
                Child(s_UIRoot, "BackGround");
                BuildShared();
                BuildRoads();
                BuildRun();
                BuildSoundAndTutorial();
                BuildItems();
                BuildPanels();
                BuildBossesAndLottery();
                BuildPay();
                // Every other singleton of the game on its own object.
                foreach (Type t in GameTypes())
                    if (IsSingleton(t) && !s_Placed.ContainsKey(t)) Place(t, Root(t.Name));
                // Placeholders are filled only after every part and singleton is placed, and
                // before the buttons are built.
                for (int i = 0; i < s_Roots.Count; i++) Placeholders.Fill(s_Roots[i]);
                BuildButtons();
            }
            // The panels wake after the singletons they call, and the game's start (LocalInfoLogic.Main: the managers'
            // Init, the saved data, the title panel) runs once every other script has started.
            GameObject start = s_Roots[0];
            // For example, [LocalInfoLogic, UI Root, A, B] becomes [A, B, UI Root,
            // LocalInfoLogic].
            s_Roots.Remove(start);
            s_Roots.Remove(s_UIRoot);
            s_Roots.Add(s_UIRoot);
            s_Roots.Add(start);
            // The loop runs over a copy, so AddToScene works through a fixed snapshot of the
            // roots.
            foreach (GameObject r in s_Roots.ToArray()) EngineLoop.AddToScene(r);
        }

        static partial void BuildShared();
        static partial void BuildRoads();
        static partial void BuildRun();
        static partial void BuildSoundAndTutorial();
        static partial void BuildItems();
        static partial void BuildPanels();
        static partial void BuildBossesAndLottery();
        static partial void BuildPay();

        // ---- helpers for the parts' scene files ----

        public static GameObject UIRoot { get { return s_UIRoot; } }

        public static GameObject Root(string name)
        {
            GameObject g = new GameObject(name);
            s_Roots.Add(g);
            return g;
        }

        public static GameObject Child(GameObject parent, string name)
        {
            GameObject g = new GameObject(name);
            g.transform.parent = parent.transform;
            return g;
        }

        public static GameObject Panel(string objectName)
        {
            // Find looks only under UI Root and returns null for a missing name.
            Transform t = s_UIRoot.transform.Find(objectName);
            return t != null ? t.gameObject : null;
        }

        public static Component Place(string typeName, GameObject on)
        {
            Type t = GameHost.FindGameType(typeName);
            // An unknown type name stops the scene build instead of being skipped.
            if (t == null) throw new InvalidOperationException("no game type " + typeName);
            return Place(t, on);
        }

        public static Component Place(Type t, GameObject on)
        {
            // An existing component of that type on the object is reused, not added a second time.
            Component c = on.GetComponent(t) ?? on.AddComponent(t);
            s_Placed[t] = c;
            return c;
        }

        public static T Place<T>(GameObject on) where T : Component { return (T)Place(typeof(T), on); }

        public static Component Placed(Type t) { Component c; return s_Placed.TryGetValue(t, out c) ? c : null; }

        internal static IEnumerable<Type> GameTypes()
        {
            // Only types from the assembly that holds UILogic are searched.
            foreach (Type t in typeof(UILogic).Assembly.GetTypes())
                if (typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition) yield return t;
        }

        // A script that keeps itself in a static field of its own type (m_pIns, m_pInstance, instance...).
        internal static bool IsSingleton(Type t)
        {
            // DeclaredOnly leaves out inherited statics, and the field's type must be exactly t,
            // not a base or derived type.
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (f.FieldType == t && (f.Name == "m_pIns" || f.Name == "m_pInstance" || f.Name == "instance" || f.Name == "sharedInstance" || f.Name == "_instance"))
                    return true;
            return false;
        }
    }
}
