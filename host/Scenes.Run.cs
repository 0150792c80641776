// The run's objects: the hero (tagged "Player") with its controller, run logic and model root, the camera
// rig (CameraFocus, the start animation, the menu layouts) with the main camera, the UI camera, the
// chasing monster's body, and the run's singletons that need their prefabs.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// This reads MainPanelLogic, which BuildGame places in its panel loop before it calls any
        /// part.
        /// </summary>
        static partial void BuildRun()
        {
            GameObject hero = Root("Player");
            hero.tag = "Player";
            hero.layer = 2; // Ignore Raycast: the revive's ground ray and the lane checks look past the hero
            CharacterController controller = hero.AddComponent<CharacterController>();
            // The centre sits one unit up, so the capsule's base is at the hero's origin, given
            // CharacterController's default height of 2.
            controller.center = new Vector3(0f, 1f, 0f);
            controller.radius = 0.4f;
            RoleControl role = Place<RoleControl>(hero);
            role.PlanePrefab = HostAssets.PaperPlanePrefab;
            RoleRunLogic runLogic = Place<RoleRunLogic>(hero);
            runLogic.ModelLogicObj = hero.AddComponent<ModelLogic>();
            GameObject modelRoot = Child(hero, "ModelRoot");
            Place<RoleLogic>(modelRoot);
            // ModelLogic lives on the hero object, but its model root is the child that carries
            // RoleLogic.
            runLogic.ModelLogicObj.ModelRoot = modelRoot.transform;
            GameObject shadow = Child(hero, "Shadow");
            shadow.AddComponent<MeshRenderer>();
            Place<Shadow>(shadow);

            GameObject rig = Root("CameraRoot");
            // Behind the hero at the start, short of where the opening move ends (CameraFocus.Cam_Start_To_Pos).
            rig.transform.position = new Vector3(0f, 3f, -55f);
            CameraFocus focus = Place<CameraFocus>(rig);
            // The rig carries the Animation that plays the start animation, next to CameraFocus,
            // which moves it.
            rig.AddComponent<Animation>();
            Place<MainCameraAnimController>(rig);
            CameraController layouts = Place<CameraController>(rig);
            GameObject main = Child(rig, "Main Camera");
            main.tag = "MainCamera";
            layouts.MainCamera = main.AddComponent<Camera>();
            focus.m_ChildObj = main;
            focus.m_VistaCamera = Child(rig, "VistaCamera");
            focus.m_FocusObj = hero;
            // This offset is applied to the hero's position to get the camera's focus point.
            focus.m_FocusDelta = new Vector3(0f, -3f, 7f);
            // The UI camera hangs under the UI Root, not under the rig, so the rig's moves do not
            // carry it.
            GameObject ui = Child(UIRoot, "Camera");
            layouts.UICamera = ui.AddComponent<Camera>();
            ui.AddComponent<UICamera>();

            GameObject death = Root("Death");
            death.tag = "Death";
            // The chasing monster's body uses the same controller centre as the hero.
            death.AddComponent<CharacterController>().center = new Vector3(0f, 1f, 0f);
            Place<DeathControl>(death);

            // The run's parts of the HUD: the distance tip, and the resurrect offer hidden until the hero dies.
            MainPanelLogic hud = Get<MainPanelLogic>();
            GameObject tip = Child(hud.gameObject, "DistanceTip");
            hud.ShowTips = tip.AddComponent<Animation>();
            hud.TipDistance = tip.AddComponent<UILabel>();
            hud.GoodTxt = new[] { Popup(tip, "Good", "不错！"), Popup(tip, "Great", "很棒！"), Popup(tip, "Perfect", "太棒了！") };
            hud.ResurrectTip = Popup(hud.gameObject, "ResurrectTip", "复活继续跑？");
            hud.FreeReadVideo_TitleObj = new[] { Popup(hud.ResurrectTip, "FreeVideo", "看视频免费复活"), Popup(hud.ResurrectTip, "Pay", "花费复活") };
            hud.FreeVideo_Pic = Child(hud.ResurrectTip, "FreeVideoPic");
            hud.fuhuo_Title = Child(hud.ResurrectTip, "Title");
            hud.Unlock_Button = Child(hud.ResurrectTip, "Unlock");
            hud.ResurrectRolePanel = new GameObject[6];
            // With i from 0 to 5, this builds objects named Role2 to Role7.
            for (int i = 0; i < 6; i++) hud.ResurrectRolePanel[i] = Popup(hud.ResurrectTip, "Role" + (i + 2), null);
            hud.Mask = Popup(hud.gameObject, "Mask", null);
            hud.GameNewRecord = Popup(hud.gameObject, "GameNewRecord", "新纪录");
            hud.GameNewRecord.AddComponent<Animation>().clip = AnimationClip.Named("NewRecordAnim");
            // The score multiplier, the resume countdown and the HP tips are the HUD's too.
            Place<ScoreMultipleLogic>(Child(hud.gameObject, "Multiple"));
            Place<CountDownLogic>(Child(hud.gameObject, "CountDown"));
            Place<HPTipManager>(Child(UIRoot, "HPTip"));

            // The effect prefabs are copied into a new array when the scene is built.
            Place<EffectFactory>(Root("EffectFactory")).m_EffectPrefabLst = HostAssets.EffectPrefabs.ToArray();
            // WeaponManager is placed by name, so its field is set by reflection. If there is no
            // public PrefabLst field, GetField returns null and SetValue throws.
            Component weapons = Place("WeaponManager", Root("WeaponManager"));
            weapons.GetType().GetField("PrefabLst").SetValue(weapons, HostAssets.WeaponPrefabs);
        }
    }
}
