// The stage scene (build index 5): its scripts and the wiring its scene file would hold.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using static UnityEngine.Hosting.ScenePlayer;

public static partial class Scenes
{
    // A property, not a field: the table in Scenes.cs reads it while static fields initialise.
    // Awake/Start run in this order: Item loads the player's rows in Awake, and Stage_Quest_Achivement.Start
    // reads them before Player.Start counts the poison achievement with that row's inDate. GameManager and
    // FollowCam share other scripts' objects, so SetupStage adds them.
    static Type[] StageScripts => new[]
    {
        typeof(Item), typeof(Stage_Quest_Achivement), typeof(Player), typeof(PlayerControler), typeof(ObjectPool),
        typeof(UI), typeof(Life_Script), typeof(FollowPlayer), typeof(CamraTracking), typeof(DeathCam),
        typeof(JoyController), typeof(JoyButton), typeof(Setting), typeof(Save), typeof(PopUpUi), typeof(ClearPopup),
        typeof(Timer), typeof(Plus_Up), typeof(Quest_Stage), typeof(Tutorial_Stage1), typeof(Chat), typeof(TypeEffect),
        typeof(Scene1_Ending), typeof(Translation_Stage), typeof(Npc), typeof(Rock), typeof(Rock2),
        typeof(RotatorColider), typeof(RotatorColider2), typeof(RotatorColider3), typeof(RotatorColider4),
        typeof(FailWall), typeof(FailWall1), typeof(FailWall2), typeof(FailWall3), typeof(FailWall4),
        typeof(VeryBottomFailWall), typeof(Hack_Detector), typeof(Camera_Rock_Tracking), typeof(RotateLight),
        typeof(SkyboxRotator), typeof(WFX_LightFlicker), typeof(CFX_AutoDestructShuriken), typeof(IAPManager),
    };

    static void SetupStage()
    {
        var item = Get<Item>(); var player = Get<Player>(); var model = Get<PlayerControler>(); var pool = Get<ObjectPool>();
        var ui = Get<UI>(); var deathCam = Get<DeathCam>(); var save = Get<Save>(); var joy = Get<JoyController>();
        var popUp = Get<PopUpUi>(); var clear = Get<ClearPopup>(); var chat = Get<Chat>(); var typeEffect = Get<TypeEffect>();
        var fp = Get<FollowPlayer>(); var npc = Get<Npc>(); var rockCam = Get<Camera_Rock_Tracking>(); var setting = Get<Setting>();

        // Lobby and intro scripts are not in this scene: these fields stay unset.
        setting.mainServer = null; setting.mainServer_Chr = null; typeEffect.scene2 = null; Get<IAPManager>().mainServer = null;

        // UI and GameManager share one object (UI.Start takes GetComponent<GameManager>()); the camera holds
        // DeathCam, FollowCam (DeathCam.Update disables it) and the Camera, following the tracked rig.
        ui.gameManager = popUp.gameManager = clear.gameManager = ui.gameObject.AddComponent<GameManager>();
        var followCam = deathCam.gameObject.AddComponent<FollowCam>();
        followCam.target = Get<CamraTracking>().transform;
        save.followCam = followCam;
        deathCam.cam = save.cam = deathCam.gameObject.AddComponent<Camera>();
        deathCam.tag = "MainCamera";

        // The player: tagged, moved by its CharacterController, with the model (animator, character skins) under it.
        player.tag = "Player";
        player.gameObject.AddComponent<CharacterController>();
        model.transform.SetParent(player.transform, false);
        save.chrReset = model.gameObject; save.animator = model.animator;
        foreach (var skin in new[] { item.black_knight, item.white_knight, item.king_knight, item.king_women_knigh, item.king_Sentry,
            item.skeleton_king, item.skeleton_knight, item.skeleton_Sentry, item.grand, item.skeleton, item.merry, item.duver,
            item.durabel, item.king, item.queen, item.princess })
        {
            skin.AddComponent<Renderer>();
            skin.transform.SetParent(model.transform, false);
            skin.SetActive(false);
        }
        player.joystick = joy.joystick = joy.floatingJoystick;
        player.failwall = pool.failwall = new[] { Get<FailWall>().gameObject };
        player.clearPopup = clear.gameObject;
        save.backGoundSound = clear.backGoundSound = ui.audioSource;
        save.pause = ui.pause.gameObject; save.bag = ui.bag.gameObject;
        // The continue popup (PopUpUi) sits on the story canvas (Item.popUpUi offers lives there) and a copy on the
        // challenge canvas; both canvases sit under one popup root that a revive (Save) closes with the death overlay.
        popUp.transform.SetParent(ui.canvas2.transform, false);
        UnityEngine.Object.Instantiate(popUp.gameObject, ui.canvas.transform);
        save.DeathPopup = new GameObject("DeathPopup"); save.BackGround = ui.image.gameObject;
        // A restart (Item.Again2) blacks out the screen fade that UI lifts at the start.
        item.fade = ui.fade;
        ui.canvas.transform.SetParent(save.DeathPopup.transform, false); ui.canvas2.transform.SetParent(save.DeathPopup.transform, false);

        // Dialogue: the chat panel (Chat) holds the typing text (TypeEffect on a Text).
        typeEffect.gameObject.AddComponent<UnityEngine.UI.Text>();
        typeEffect.transform.SetParent(chat.transform, false);
        typeEffect.chat = Get<Quest_Stage>().chat_object = Get<Tutorial_Stage1>().chat = chat.gameObject;

        // Weather: one drifting fog per fog particle.
        fp.fogController = fp.fog1.gameObject.AddComponent<FogController>();
        fp.fogController2 = fp.fog2.gameObject.AddComponent<FogController>();
        fp.fogController3 = fp.fog3.gameObject.AddComponent<FogController>();

        // Pool pieces: object i of an array holds script i of its parallel array; spear i holds blades 2i and 2i+1.
        pool.upDown = Objects(pool.up);
        pool.shuriken = Objects(pool.repeatMovements);
        pool.wood = Objects(pool.woodSpawn);
        foreach (var r in pool.repeatMovements)
        {
            r.rotater = Child(r.gameObject, "blade").AddComponent<Rotater>();
            Trap(r.gameObject, player);
        }
        for (int i = 0; i < pool.spearControls.Length; i++)
        {
            var blade = pool.spearControls[i];
            blade.transform.SetParent(pool.spear[i / 2].transform, false);
            blade.shake = blade.gameObject.AddComponent<Shake>();
            Trap(blade.gameObject, player);
            if (i % 2 == 0) pool.spear[i / 2].AddComponent<SpearCheck>().spearControl = blade;
        }
        foreach (var w in pool.woodSpawn)
        {
            var log = Child(w.gameObject, "log");
            log.tag = "TopToBottom";
            w.wood = log.AddComponent<TopToBottom>();
            w.rb = log.AddComponent<Rigidbody>();
        }
        foreach (var l in pool.ladder)
        {
            l.tag = "Ladder";
            l.AddComponent<Ladder>().player = player;
            Child(l, "top").tag = "LadderTop";
        }
        foreach (var s in pool.soward) Trap(s, player);
        foreach (var p in pool.posion) { p.tag = "Damge"; var d = p.AddComponent<DamgeDirectionPosion>(); d.player = player; d.deathCam = deathCam; }
        foreach (var c in pool.cannon) Trap(Child(c, "ball"), player).AddComponent<CannonBall>();
        for (int i = 0; i < pool.sphere.Length; i++)
        {
            var rock = pool.sphere[i];
            rock.tag = "Rock";
            var push = rock.AddComponent<Rock_Player>();
            push.player = player; push.playerControler = model; push.rb = rock.AddComponent<Rigidbody>(); push.rb.isKinematic = true;
            push.cam = deathCam.gameObject; push.camera_Rock_Tracking = rockCam;
            var plate = pool.button[i].AddComponent<Button_Move>();
            plate.turning_block = pool.turning_block[i]; plate.stone_sound = plate.gameObject.AddComponent<AudioSource>();
            plate.cam = deathCam.gameObject; plate.camera_Rock_Tracking = rockCam; plate.player = player;
        }
        rockCam.rock = pool.sphere[0];
        foreach (var box in pool.tutorial_box) box.AddComponent<Tutorial_Box>().tutorial_Stage1 = Get<Tutorial_Stage1>();
        foreach (var bird in new[] { pool.red_Bird, pool.yellow_Bird, pool.blue_Bird }) bird.AddComponent<Bird>().player = player;
        var star = pool.star.AddComponent<Star_Rotate>();
        star.startsound = pool.star.AddComponent<AudioSource>(); star.item = item; star.plus_Up = Get<Plus_Up>();
        item.quest_npc_object = npc.gameObject;
        npc.tag = "NPC";
        Get<Rock>().transform.SetParent(npc.transform, false);

        // The ending (floor 99): the escort knight (npc_player, its model playerControler2) is a second Player, hidden
        // until Scene5, that no HUD, camera or achievement follows; its last stretch relabels UI's floor banner.
        var ending = Get<Scene1_Ending>();
        var escort = UnityEngine.Object.Instantiate(player.gameObject).GetComponent<Player>();
        escort.tag = "NPC"; escort.stage_Quest_Achivement = null; escort.camraTracking = null;
        ending.npc_player = Get<Rock2>().npc_player = escort;
        ending.playerControler2 = escort.GetComponentInChildren<PlayerControler>(true);
        ending.floor_text = ui.floorText.rectTransform; ending.floor_background = ui.floorBackGroundRect;

        Sweep(StageScripts);

        // The ending's triggers (no script field holds them): a rock that starts the farewell (Rock.ending leaves the
        // quest NPC alone) and two of Rock2's, the first showing the escort (Scene5), the second resuming the farewell.
        var endingRock = new GameObject("EndingRock").AddComponent<Rock>();
        endingRock.ending = true; endingRock.quest_Stage = Get<Quest_Stage>();
        UnityEngine.Object.Instantiate(Get<Rock2>().gameObject);

        // Parked pieces wait in their folders, switched off, until Next() moves them under floor_1.
        Park(pool.brick_Folder, pool.n_brick, pool.f_brick, pool.upDown, pool.turning_block, pool.quest_block,
            new[] { pool.star, npc.gameObject, rockCam.gameObject, Get<FailWall>().gameObject });
        Park(pool.ladder_Folder, pool.ladder);
        Park(pool.soward_Folder, pool.soward);
        Park(pool.posion_Folder, pool.posion);
        Park(pool.wood_Folder, pool.wood);
        Park(pool.cannon_Folder, pool.cannon);
        Park(pool.sphere_Folder, pool.sphere, pool.button);
        Park(pool.spear_Folder, pool.spear, pool.shuriken, pool.rotate_brick);
        Park(pool.bird_Floder, new[] { pool.red_Bird, pool.yellow_Bird, pool.blue_Bird });

        // Shown later by the code: popups, overlays, banners, the dialogue, settings, the ending's escort and clear box.
        foreach (var g in new[] { chat.gameObject, clear.gameObject, ui.canvas.gameObject, ui.canvas2.gameObject,
            ui.image.gameObject, ui.PauseBagBackGround, setting.gameObject, item.server_warnning, item.gem_warnning,
            item.chr_Bonus_Text.gameObject, player.nice_clear.gameObject, player.back_fade.gameObject, player.nice_clear_3,
            deathCam.PoisonImage, ui.floorBackGroundRect.gameObject, ui.floorText.gameObject, escort.gameObject, ending.clearbox })
            g.SetActive(false);
        // The tutorial's hints: the stick demo, the arrows and the map, shown by its steps and dialogue beats.
        var tutorial = Get<Tutorial_Stage1>();
        foreach (var g in new[] { tutorial.joyStick_Controller.gameObject, tutorial.signal_Arrow, tutorial.upDownArrow, tutorial.upDownArrow2, typeEffect.map })
            g.SetActive(false);
        // Switched on by the code: the joystick after the intro fade, the light's turn on a floor clear, fog above floor 60.
        joy.enabled = false;
        Get<RotateLight>().enabled = false;
        fp.fogController.enabled = fp.fogController2.enabled = fp.fogController3.enabled = false;
    }

    static GameObject[] Objects<T>(T[] scripts) where T : Component { return Array.ConvertAll(scripts, s => s.gameObject); }

    static GameObject Child(GameObject parent, string name)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform, false);
        return child;
    }

    // A trap hurts the player (tag Damge) and tells it which side it was hit from.
    static GameObject Trap(GameObject trap, Player player)
    {
        trap.tag = "Damge";
        trap.AddComponent<DamgeDirection>().player = player;
        return trap;
    }

    static void Park(GameObject folder, params GameObject[][] groups)
    {
        foreach (var group in groups)
            foreach (var g in group)
            {
                g.transform.SetParent(folder.transform, false);
                g.SetActive(false);
            }
    }

    // The field filling makes objects for fields a scene leaves unset (scripts of other scenes) and for fields the
    // wiring re-points; they are not in the scene file. Keeps every root the scene's scripts reach through their
    // fields (objects, components, arrays), destroys the other roots. Call it before switching objects off.
    static void Sweep(Type[] scripts)
    {
        var kept = new HashSet<Transform>();
        var seen = new HashSet<object>();
        var todo = new Stack<object>();
        foreach (var t in scripts) todo.Push(Get(t.Name));
        while (todo.Count > 0)
        {
            var o = todo.Pop();
            if (o == null || o is ValueType || o is string || !seen.Add(o)) continue;
            if (o is Array a) { foreach (var e in a) todo.Push(e); continue; }
            var go = o as GameObject ?? (o as Component)?.gameObject;
            if (go == null) continue;
            kept.Add(go.transform.root);
            foreach (var c in go.GetComponentsInChildren<MonoBehaviour>(true))
                for (var t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        todo.Push(f.GetValue(c));
        }
        foreach (var t in UnityEngine.Object.FindObjectsOfType<Transform>())
            if (t.parent == null && !kept.Contains(t)) UnityEngine.Object.DestroyImmediate(t.gameObject);
    }
}
