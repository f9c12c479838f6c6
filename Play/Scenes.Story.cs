// The story scenes "Scene1" (opening cinematic) and "Scene1_2" (intro story): their scripts and the wiring their scene files would hold.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using static UnityEngine.Hosting.ScenePlayer;

public static partial class Scenes
{
    static Type[] Scene1Scripts => new[] { typeof(GameManager), typeof(MainControler), typeof(MainControler2) };

    // Scene2 drives the story; the dialogue (Chat panel, TypeEffect) plays beats 1-17; the hero (Player with its model
    // PlayerControler, moved by JoyController/JoyButton once the controls show) walks into PlayerColoiderCheck's trigger.
    static Type[] Scene1_2Scripts => new[]
    {
        typeof(GameManager), typeof(Scene2), typeof(Chat), typeof(TypeEffect), typeof(Player), typeof(PlayerControler),
        typeof(JoyController), typeof(JoyButton), typeof(Setting), typeof(PlayerColoiderCheck),
    };

    static void SetupScene1()
    {
        var first = Get<MainControler>(); var second = Get<MainControler2>();
        // The skeleton that walks in (MainControler2) is the object MainControler shows on its camera change, on camera 2.
        first.skeleton = second.gameObject;
        second.camera2 = first.camera2;
        // The skeleton stands facing the camera (turned round), beyond the mark it walks up to.
        second.transform.position = new Vector3(0.322f, -0.685f, 2f);
        second.transform.rotation = Quaternion.Euler(0, 180, 0);
        Only(Scene1Scripts);
        // Shown later by the code: the skeleton, cameras 2-4, the closing fade.
        foreach (var g in new[] { second.gameObject, first.camera2.gameObject, second.camera3.gameObject, second.camera4.gameObject, second.fadeimage })
            g.SetActive(false);
        LoadingScreenOff();
        first.StartCoroutine(PickUpClip(first));
    }

    // The pick-up clip's animation events (the engine stand-in plays no clips): once PickUp fires, the bird hops off
    // and the camera changes.
    static IEnumerator PickUpClip(MainControler first)
    {
        while (!first.animator.triggersFired.Contains("PickUp")) yield return null;
        first.BirdHop();
        first.CameraChage();
    }

    static void SetupScene1_2()
    {
        var scene2 = Get<Scene2>(); var chat = Get<Chat>(); var typeEffect = Get<TypeEffect>(); var player = Get<Player>();
        var model = Get<PlayerControler>(); var joy = Get<JoyController>(); var check = Get<PlayerColoiderCheck>();

        // Dialogue: the chat panel (Chat) holds the typing text (TypeEffect on a Text).
        typeEffect.gameObject.AddComponent<Text>();
        typeEffect.transform.SetParent(chat.transform, false);
        scene2.chat = typeEffect.chat = chat.gameObject;

        // The hero: moved by its CharacterController (Scene2 sets its centre), the model under it; the touch stick is
        // the floating one; the controls sit on the ui canvas, the jump button on ui2.
        scene2.characterController = player.gameObject.AddComponent<CharacterController>();
        model.transform.SetParent(player.transform, false);
        player.joystick = joy.joystick = joy.floatingJoystick;
        joy.transform.SetParent(scene2.ui.transform, false);
        joy.joyButton.transform.SetParent(scene2.ui2.transform, false);
        // Scene2Co7 switches both heroes on: they wait disabled. The second hero (player2) is a copy of the first.
        player.enabled = model.enabled = false;
        var second = UnityEngine.Object.Instantiate(player.gameObject);
        scene2.player2 = second.GetComponent<Player>();
        scene2.playerControler2 = second.GetComponentInChildren<PlayerControler>(true);
        scene2.player2.enabled = scene2.playerControler2.enabled = false;
        // The trigger swaps the same camera 2 and shows the same arrow as Scene2's.
        check.cam2 = scene2.cam2;
        check.arrow = scene2.arrow;
        Only(Scene1_2Scripts);

        // Shown later by the code: the dialogue, the controls, camera 2 and 3, the fades, the arrow and stick hint,
        // the settings panel.
        foreach (var g in new[] { chat.gameObject, scene2.ui, scene2.ui2, scene2.cam2.gameObject, check.cam3.gameObject,
            scene2.fadeImage.gameObject, scene2.fadeImage2.gameObject, scene2.arrow, scene2.joyStick_Controller.gameObject,
            Get<Setting>().gameObject })
            g.SetActive(false);
        LoadingScreenOff();
    }
}
