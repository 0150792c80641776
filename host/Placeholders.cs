// Unity fills a script's serialised references from the scene file. The scenes here are built in code, so
// each reference left unset is filled with a blank placeholder named after the field: a child
// object carrying the field's component type (the scene's own singleton where the field's type is one),
// blank clips, textures and materials; arrays and lists are empty.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Host
{
    public static class Placeholders
    {
        /// <summary>
        /// DeclaredOnly is used because FillFields walks the base types itself, so no field is read
        /// twice.
        /// </summary>
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        /// <summary>
        /// Caps chains of placeholders that need placeholders, self-referring types included. Make
        /// returns null from depth 3 on, so at most three made components are nested below a scene
        /// component.
        /// </summary>
        const int MaxDepth = 3;

        // References the game sets itself while it runs and tests for null before (the boss of the run, the
        // tutorial step under way): empty in the scene, as Unity's scene leaves them.
        static readonly HashSet<string> s_LeftEmpty = new HashSet<string>
        {
            "BossLogicManager.CurBossLogic",
            "TutorialManager.m_CurrentTutorial",
        };

        public static void Fill(GameObject root) { Fill(root, 0); }

        static void Fill(GameObject root, int depth)
        {
            List<Component> comps = new List<Component>();
            // The list is taken before any filling. Components that Make adds are then filled by
            // Make at their own depth, not again at depth 0. Inactive objects are included.
            foreach (Component c in root.GetComponentsInChildren<Component>(true))
                if (c is MonoBehaviour && c.GetType().Assembly.GetName().Name == "Assembly-CSharp") comps.Add(c);
            foreach (Component c in comps) FillFields(c, depth);
        }

        static void FillFields(Component c, int depth)
        {
            for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(Flags))
                {
                    if (f.IsInitOnly || f.IsLiteral) continue;
                    // Only the fields Unity would serialise are filled: public or
                    // [SerializeField], and not [NonSerialized].
                    if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    object v = f.GetValue(c);
                    Type ft = f.FieldType;
                    if (ft.IsArray)
                    {
                        // Null arrays and lists of Unity objects become empty. Existing ones are
                        // kept as they are and never filled.
                        if (v == null && IsUnityRef(ft.GetElementType())) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                        continue;
                    }
                    if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
                    {
                        if (v == null && IsUnityRef(ft.GetGenericArguments()[0])) f.SetValue(c, Activator.CreateInstance(ft));
                        continue;
                    }
                    // The cast to Object uses Unity's equality, so a destroyed object counts as
                    // unset. The name checked is that of the declaring type, not the component's
                    // own type.
                    if (!IsUnityRef(ft) || (Object)v != null || s_LeftEmpty.Contains(t.Name + "." + f.Name)) continue;
                    Object made = Make(c.gameObject, f.Name, ft, depth);
                    if (made != null) f.SetValue(c, made);
                }
            }
        }

        static bool IsUnityRef(Type t) { return typeof(Object).IsAssignableFrom(t); }

        static Object Make(GameObject owner, string name, Type type, int depth)
        {
            if (type == typeof(GameObject) || type == typeof(Transform))
            {
                GameObject g = Scenes.Child(owner, name);
                return type == typeof(GameObject) ? (Object)g : g.transform;
            }
            if (type == typeof(AudioClip)) return AudioClip.Create(name, 1f);
            if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D(1, 1) { name = name };
            if (type == typeof(Material)) return new Material(name);
            if (type == typeof(Mesh)) return new Mesh { name = name };
            if (type == typeof(TextAsset)) return new TextAsset("") { name = name };
            if (type == typeof(AnimationClip)) return AnimationClip.Named(name);
            // Abstract types and the base component types can't be added, so such fields stay
            // null.
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type == typeof(Component) || type == typeof(MonoBehaviour) || type == typeof(Behaviour))
                return null;
            // Singletons are never made per field. The placed one is shared, or one is placed on a
            // new root named after its type, whatever the depth.
            if (Scenes.IsSingleton(type)) return Scenes.Placed(type) ?? Scenes.Place(type, Scenes.Root(type.Name));
            if (depth >= MaxDepth) return null;
            GameObject child = Scenes.Child(owner, name);
            Component comp = child.AddComponent(type);
            // Only the game's own components get their fields filled, one level deeper.
            if (comp.GetType().Assembly.GetName().Name == "Assembly-CSharp") FillFields(comp, depth + 1);
            return comp;
        }
    }
}
