// Stands in for Unity's scene files, which are not in the repository: the scene "XScene" is built from
// its manager class XSceneManager by reflection — a root object with that component, and every public
// field of a component filled with the object its type names — plus the table below, the facts the
// scene files held (../shared/scene-notes.md): shared instances, objects that start inactive, list
// lengths, prefabs and children.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class SceneLoader
    {
        // ---- the table ----
        // A game component has one instance in a scene, whatever field names it (Player, CameraStand, CmdWindow,
        // RoomManager, the scene manager...), under the first component that names it; but for these types and
        // list items, each field has its own.
        static readonly string[] DISTINCT = { "LifeBar", "Effect" };
        // shared objects that hang under the scene's root (the Player is no building's child)
        static readonly string[] AT_ROOT = { "Player" };
        // objects that start inactive: "Type.FIELD", or a type (and its subclasses) wherever it stands
        static readonly string[] INACTIVE = {
            "CmdMenu", "CmdEquip", "CmdEquipList", "CmdItemList", "CmdOption", "CmdOptInput", "CmdOptVolume", "CmdSimpleConfirm",
            "CmdInfo", "CmdMessage", "PopupBase", "PopupWindow.BACK_SCREEN", "TitleSceneManager.CREDIT_PANEL", "Player.GRAVE_GROUP",
            "HudPanel.TUTORIAL_INFO_PANEL", "DamagePrinter.PLAYER_BAR_GROUP", "DamagePrinter.MONSTER_LIFE_BAR",
            "CmdPlayerData.TXT_HP_MAX", "CmdPlayerData.TXT_STAMINA_MAX", "BlacksmithMenu.MENU_BACK",
        };
        // list lengths (others hold one)
        static readonly Dictionary<string, int> LENGTHS = new Dictionary<string, int> {
            { "EquipSelectPanel.BTN_LIST", 7 }, { "ItemSelectPanel.BTN_LIST", 5 }, { "BlacksmithMenu.SELECT_BUTTON_LIST", 7 },
            { "WeaponRatioPanel.IMG_ICON_LIST", 7 }, { "WeaponRatioPanel.TXT_RATIO_LIST", 7 },
            { "EquipDetailPanel.SPRITE_WEAPON_ICON_LIST", 7 }, { "BlacksmithMenu.SPRITE_WEAPON_ICON_LIST", 7 },
            { "BlacksmithMenu.SPRITE_LIST", 2 }, { "DamageText.SPRITE_FONT_LIST", 11 },
            { "CmdOptVolume.TEXT_BTN_SE_LIST", 10 }, { "CmdOptVolume.TEXT_BTN_BGM_LIST", 10 }, { "CmdOptInput.TEXT_ADJUST_LIST", 5 },
            { "Effect.EFFECT_OBJ_LIST", 108 },
        };
        // the component each prefab carries (prefabs are assets: outside the scene until instantiated)
        static readonly Dictionary<string, string> PREFABS = new Dictionary<string, string> {
            { "PREFAB_FLOOR_BLOCK", "FloorBlock" }, { "PREFAB_MONSTER", "Monster" }, { "PREFAB_TRAP", "Trap" },
            { "PREFAB_BUILDING", "Building" },
        };
        // where an object hangs when not under the component that names it: "Type.FIELD" -> the field of its parent
        static readonly Dictionary<string, string> PARENTS = new Dictionary<string, string> {
            { "Player.BODY_ATK_GROUP", "BODY_GROUP" }, { "Player.ARMOR_GROUP", "BODY_ATK_GROUP" },
            { "Player.WEAPON_GROUP", "BODY_ATK_GROUP" }, { "RoomManager.MARKER", "PLAYER" },
            { "TitleSceneManager.TXT_CREDIT", "CREDIT_PANEL" },
        };
        static readonly Dictionary<string, Vector3> POSITIONS = new Dictionary<string, Vector3> {
            { "CameraStand.CAMERA", new Vector3(4f, 4f, -40f) },
        };
        // children by name ("+Text": with a label), and components carried beside the field's own
        static readonly Dictionary<string, string[]> CHILDREN = new Dictionary<string, string[]> {
            { "ControllPanel.CENTER_POSITION_ITEMS", new[] { "LeftTouchPanel", "RightTouchPanel", "DownTouchPanel+Text" } },
            { "ControllPanel.LEFT_POSITION_ITEMS", new[] { "LeftTouchPanel", "RightTouchPanel", "DownTouchPanel+Text" } },
            { "ControllPanel.RIGHT_POSITION_ITEMS", new[] { "LeftTouchPanel", "RightTouchPanel", "DownTouchPanel+Text" } },
            { "EquipSelectPanel.EQUIP_OVERFLOW_PANEL", new[] { "Text+Text" } },
            { "ItemSelectPanel.ITEM_OVERFLOW_PANEL", new[] { "Text+Text" } },
            { "DamageText.FONT_GROUP", new[] { "IMG_FONT_0+Image" } },
        };
        static readonly Dictionary<string, string> CARRIES = new Dictionary<string, string> {
            { "DamageText", "Text" }, { "FieldSceneManager.INFO_DETAIL_BOARD", "OnEnableEffector" },
        };
        // texts typed into the scene
        static readonly Dictionary<string, string> TEXTS = new Dictionary<string, string> {
            { "TitleSceneManager.TEXT_TAPTOSTART", "ＴＡＰ　ＴＯ　ＳＴＡＲＴ" },
        };
        // fixed labels: the FixedString on a button's label, with its STR_ID
        static readonly Dictionary<string, string> FIXED_LABELS = new Dictionary<string, string> {
            { "EquipSellConfirmPanel.BTN_OK", "YES" }, { "EquipSellConfirmPanel.BTN_CANCEL", "NO" },
            { "EquipActionPanel.BTN_SELL", "SELL" },
        };

        // handlers wired from buttons that hang under another object of the component: a tap reaches them
        // only while that object is active (ControllPanel hides its buttons while a command window is open)
        static readonly Dictionary<string, string> WIRED_UNDER = new Dictionary<string, string> {
            { "ControllPanel.TapCenter", "BUTTON_PANEL" }, { "ControllPanel.TapLeft", "BUTTON_PANEL" },
            { "ControllPanel.TapRight", "BUTTON_PANEL" }, { "ControllPanel.TapDown", "BUTTON_PANEL" },
            { "ControllPanel.PointerDown", "BUTTON_PANEL" }, { "ControllPanel.PointerDrag", "BUTTON_PANEL" },
            { "ControllPanel.PointerUp", "BUTTON_PANEL" },
        };

        /// <summary>Whether a player's tap reaches the handler of an active component.</summary>
        public static bool Reachable(MonoBehaviour target, string handler)
        {
            string field;
            if (!WIRED_UNDER.TryGetValue(target.GetType().Name + "." + handler, out field)) return true;
            var holder = target.GetType().GetField(field).GetValue(target) as GameObject;
            return holder == null || holder.activeInHierarchy;
        }

        // ---- the builder ----
        const string GAME_ASSEMBLY = "VoxelRogue"; // the game's scripts, as Unity loads Assembly-CSharp
        static readonly Dictionary<string, Type> sTypes = new Dictionary<string, Type>();
        static Dictionary<string, Component> sShared;
        static Queue<Component> sToFill;

        internal static Type FindType(string name)
        {
            Type found;
            if (sTypes.TryGetValue(name, out found)) return found;
            Assembly.Load(GAME_ASSEMBLY);
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                found = asm.GetType(name, false) ?? asm.GetType("UnityEngine.UI." + name, false) ?? asm.GetType("UnityEngine." + name, false);
                if (found != null) break;
            }
            sTypes[name] = found;
            return found;
        }

        internal static void Build(string sceneName)
        {
            Type managerType = FindType(sceneName + "Manager");
            if (managerType == null) { Engine.Print("[error] no scene " + sceneName); return; }
            Engine.BeginBuild();
            var built = new List<GameObject>();
            try
            {
                sShared = new Dictionary<string, Component>();
                sToFill = new Queue<Component>();
                var root = new GameObject(managerType.Name);
                var manager = root.AddComponent(managerType);
                sShared[managerType.Name] = manager;
                sToFill.Enqueue(manager);
                while (sToFill.Count > 0) Fill(sToFill.Dequeue(), root);
                foreach (var go in Engine.Objects) built.Add(go);
            }
            finally { Engine.EndBuild(built); }
        }

        static bool Listed(string[] list, Type type, string key)
        {
            foreach (string entry in list)
            {
                if (entry == key) return true;
                for (Type t = type; t != null; t = t.BaseType) if (t.Name == entry) return true;
            }
            return false;
        }

        static void Fill(Component owner, GameObject root)
        {
            bool asset = !owner.gameObject.mInScene;
            var placed = new Dictionary<string, GameObject>();
            // Only public fields are filled, while Unity's scenes also set private fields marked
            // SerializeField.
            foreach (var f in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                object current = f.GetValue(owner);
                // A field its initializer already set, or a list that is not empty, is kept,
                // whereas in Unity the scene's saved value replaces it.
                if (f.DeclaringType.Assembly == typeof(Object).Assembly || (current != null && !(current is IList && ((IList)current).Count == 0))) continue;
                string key = f.DeclaringType.Name + "." + f.Name;
                Type ft = f.FieldType;
                object value;
                if (ft.IsArray || (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)))
                {
                    Type et = ft.IsArray ? ft.GetElementType() : ft.GetGenericArguments()[0];
                    if (!Makeable(et)) continue;
                    int n;
                    if (!LENGTHS.TryGetValue(key, out n)) n = 1;
                    IList list = ft.IsArray ? (IList)Array.CreateInstance(et, n) : (IList)Activator.CreateInstance(ft);
                    for (int i = 0; i < n; ++i)
                    {
                        object item = Make(et, f.Name + i, key, owner, root, asset, false);
                        if (ft.IsArray) list[i] = item; else list.Add(item);
                    }
                    value = list;
                }
                else if (Makeable(ft))
                {
                    string prefab;
                    if (PREFABS.TryGetValue(f.Name, out prefab))
                    {
                        var go = new GameObject(f.Name, false);
                        sToFill.Enqueue(go.AddComponent(FindType(prefab)));
                        value = go;
                    }
                    else value = Make(ft, f.Name, key, owner, root, asset, true);
                }
                else continue;
                f.SetValue(owner, value);
                var made = value as GameObject ?? (value as Component)?.gameObject;
                if (made != null) placed[f.Name] = made;
            }
            // hang objects under another field's object where the scene did
            foreach (var pair in placed)
            {
                string parentField;
                if (!PARENTS.TryGetValue(owner.GetType().Name + "." + pair.Key, out parentField)) continue;
                pair.Value.transform.SetParent(placed[parentField].transform, false);
            }
        }

        static bool Makeable(Type t)
        {
            return t == typeof(GameObject) || t == typeof(Sprite) || typeof(Component).IsAssignableFrom(t);
        }

        static object Make(Type type, string name, string key, Component owner, GameObject root, bool asset, bool single)
        {
            // A Sprite carries only its name here, with no texture or rect as in Unity.
            if (type == typeof(Sprite)) return new Sprite { name = name };
            Component shared;
            bool isShared = single && !asset && type.Assembly != typeof(Object).Assembly && typeof(Component).IsAssignableFrom(type)
                && !Listed(DISTINCT, type, "");
            if (isShared && sShared.TryGetValue(type.Name, out shared)) return shared;

            var go = new GameObject(name, !asset);
            go.transform.SetParent(isShared && Listed(AT_ROOT, type, "") ? root.transform : owner.transform, false);
            Vector3 pos;
            if (POSITIONS.TryGetValue(key, out pos)) go.transform.localPosition = pos;
            string[] children;
            if (CHILDREN.TryGetValue(key, out children))
            {
                foreach (string child in children) AddChild(go, child, asset);
            }
            Component made = null;
            if (type != typeof(GameObject))
            {
                made = type == typeof(Transform) || type == typeof(RectTransform) ? go.transform : go.AddComponent(type);
                if (isShared) sShared[type.Name] = made;
                string text;
                if (TEXTS.TryGetValue(key, out text)) ((Text)made).text = text;
                if (type.Assembly != typeof(Object).Assembly) sToFill.Enqueue(made);
                if (made is Button)
                {
                    var label = AddChild(go, "Text+Text", asset);
                    string strId;
                    if (FIXED_LABELS.TryGetValue(key, out strId))
                    {
                        var fixedString = label.AddComponent(FindType("FixedString"));
                        var field = fixedString.GetType().GetField("STR_ID");
                        field.SetValue(fixedString, Enum.Parse(field.FieldType, strId));
                    }
                }
            }
            string carried;
            if (CARRIES.TryGetValue(type.Name, out carried) || CARRIES.TryGetValue(key, out carried)) go.AddComponent(FindType(carried));
            if (Listed(INACTIVE, type, key)) go.mActiveSelf = false;
            return made != null ? (object)made : go;
        }

        static GameObject AddChild(GameObject parent, string spec, bool asset)
        {
            string[] parts = spec.Split('+');
            var child = new GameObject(parts[0], !asset);
            child.transform.SetParent(parent.transform, false);
            if (parts.Length > 1) child.AddComponent(FindType(parts[1]));
            return child;
        }
    }
}
