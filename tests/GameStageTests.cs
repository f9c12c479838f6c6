// The stage scene (build index 5) — entering, floor layout, moving, traps, damage and
// shields, the next floor, stars and the pressure plate, potions, cameras and effects.
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using LitJson;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

/// <summary>
/// Joining the "server" collection gives this class the shared ServerFixture. xUnit runs tests in
/// one collection one after another, so scene state, statics and the SDK session are never used by
/// two tests at once.
/// </summary>
[Collection("server")]
public class GameStageTests
{
    /// <summary>
    /// The shared fixture, handed to GamePlayer.New so each test's rows are written to the one
    /// running server.
    /// </summary>
    readonly ServerFixture server;
    public GameStageTests(ServerFixture s) { server = s; }

    /// <summary>
    /// P and Pool are expression-bodied, so each use looks the object up again in whatever scene
    /// ScenePlayer has loaded. After Enter loads scene 5, they point at that scene's player and
    /// pool.
    /// </summary>
    static T Get<T>() where T : class => ScenePlayer.Get<T>();
    static Player P => Get<Player>();
    static ObjectPool Pool => ObjectPool.objectPool;
    /// <summary>
    /// Stored rows keep a number as text under the key "N". The text is parsed as a double and
    /// truncated, so "12" and "12.0" both give 12.
    /// </summary>
    static int N(JsonData row, string column) => (int)double.Parse(row[column]["N"].ToString());

    // A player with these rows enters the stage in story mode (from startFloor when it is lower than the saved floor),
    // past the intro fade that hands over the controls (and the controls' Start).
    GamePlayer Enter(Action<GamePlayer> change = null, int startFloor = 0)
    {
        // The player is created, and change applied to its rows, before the scene loads. This way
        // the scene reads the edited floor, character and items.
        GamePlayer p = GamePlayer.New(server, change);
        // These are statics and outlive a test, so every Enter resets both. Otherwise one test's
        // startFloor or mode would carry into the next.
        LevelMove.challenge_check = false;
        LevelMove.first_floor = startFloor;
        ScenePlayer.Load(5);
        // The test fails if the controls never switch on within RunUntil's limit.
        Assert.True(ScenePlayer.RunUntil(() => Get<JoyController>().enabled, 500));
        ScenePlayer.Frame();
        return p;
    }

    /// <summary>
    /// Returns the same player so calls chain, as in Floor(q, 9).Rows[...]. The saved floor is what
    /// a lower startFloor is compared against.
    /// </summary>
    static GamePlayer Floor(GamePlayer p, int floor) { p.Rows[GamePlayer.PublicInfo]["floor"] = floor; return p; }

    // The floor change a floor-end trigger makes (RotatorColider*): the next floor number, then the pool lays it out.
    static void Lay(int floor)
    {
        // Both floor fields move together: the counter steps by one while myfloor_int jumps
        // straight to the requested floor. This is how tests skip from 5 to 10.
        P.myFloor += 1;
        P.myfloor_int = floor;
        // The floor is squared before Next lays it out. After Lay(2) the floor stands at 270
        // degrees, which Next produces from this identity start.
        Pool.floor_1.transform.rotation = Quaternion.identity;
        Pool.Next();
    }

    // Pieces of a kind standing on the floor (under floor_1 and switched on).
    static int OnFloor(GameObject[] pieces) => pieces.Count(g => g.transform.parent == Pool.floor_1.transform && g.activeSelf);

    // The player stays in a trigger for n frames: both sides get OnTriggerStay each frame, as the physics sends it.
    static void Stay(GameObject thing, int frames)
    {
        // The player's side goes first, then the other object's side, then one frame. Each script
        // reacts to its own copy of the contact, and the frame lets movement and timers advance
        // between contacts.
        for (int i = 0; i < frames; i++)
        {
            ScenePlayer.Trigger(P.gameObject, thing, "OnTriggerStay");
            ScenePlayer.Trigger(thing, P.gameObject, "OnTriggerStay");
            ScenePlayer.Frame();
        }
    }

    // Asynchronous server writes land on a worker thread.
    static void Eventually(Func<bool> done)
    {
        // Polls every 20 ms for up to 5 s. done is checked before the clock, so a write that has
        // already landed passes at once.
        var watch = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(watch.ElapsedMilliseconds < 5000, "the server never got the write");
            Thread.Sleep(20);
        }
    }

    // ---------- entering a stage ----------

    [Fact]
    public void EnteringAStoryFloorLoadsTheRowsTheCharacterAndItsArmourAndTheHud()
    {
        GamePlayer p = Enter(q =>
        {
            Floor(q, 9).Rows[GamePlayer.PublicInfo]["current_character"] = 8;
            q.Map(GamePlayer.Character, "character_Level")["Grand_Level"] = 3;
            q.Map(GamePlayer.Item, "item")["Shield"] = 2;
            q.Rows[GamePlayer.Item]["Star"] = 3;
            q.Rows[GamePlayer.Item]["heart"] = 4;
        }, startFloor: 7);
        Item item = Get<Item>();

        // 7 rather than 9: the start floor is lower than the saved floor, so play begins there.
        Assert.Equal(7, (int)P.myfloor_int);
        Assert.Equal("7F", item.current_Floor.text);
        Assert.Equal("2", item.shield_text.text);
        Assert.Equal("3", item.star_text.text);
        Assert.Equal("x 4", item.current_life.text);
        Assert.True(item.grand.activeSelf);
        Assert.False(item.king_knight.activeSelf);
        // The grand model's renderer becomes the one the damage colour tints later.
        Assert.Same(item.grand.GetComponent<Renderer>(), P.rendererColor);
        // Character 8 at Grand_Level 3 is expected to carry a 10 in super-armour probability.
        Assert.Equal(10, (int)P.super_Armor_Probability);
        // The timer stays hidden because Enter cleared challenge_check.
        Assert.False(item.timer.gameObject.activeSelf);
        // Entering counts one challenge on the server, while the saved floor keeps 9, not the 7
        // being played.
        Assert.Equal(1, N(p.Stored(GamePlayer.Character), "challenge_count"));
        Assert.Equal(9, N(p.Stored(GamePlayer.PublicInfo), "floor"));
        NoExceptions();
    }

    // ---------- floor layout from the pool ----------

    [Fact]
    public void NextLaysOutTheFloorsPiecesAndParksTheRestOnAFloorChange()
    {
        Enter();
        // Enter without a start floor lays floor 1: 7 normal bricks, 4 f-bricks, 3 tutorial boxes
        // and no lifts.
        Assert.Equal(7, OnFloor(Pool.n_brick));
        Assert.Equal(4, OnFloor(Pool.f_brick));
        Assert.Equal(0, OnFloor(Pool.upDown));
        Assert.Equal(3, OnFloor(Pool.tutorial_box));
        // Assert.Equal on Vector3 goes through Equals, which compares components exactly, so these
        // positions must match to the last float bit.
        Assert.Equal(new Vector3(-4.65f, -1.4982126f, -10.89f), Pool.n_brick[0].transform.localPosition);
        Assert.Equal(new Vector3(2.49f, 3.14f, -11.40701f), Pool.tutorial_box[2].transform.localPosition);

        Lay(2);
        // Of floor 1's 7 normal bricks, 3 stay. The rest, such as brick 3, return to brick_Folder
        // switched off.
        Assert.Equal(3, OnFloor(Pool.n_brick));
        Assert.Equal(0, OnFloor(Pool.f_brick));
        Assert.Equal(4, OnFloor(Pool.upDown));
        Assert.Same(Pool.brick_Folder.transform, Pool.n_brick[3].transform.parent);
        Assert.False(Pool.n_brick[3].activeSelf);
        Assert.False(Pool.f_brick[0].activeSelf);
        // Pieces that stay are moved to the new floor's positions: tutorial box 0 moves from floor
        // 1's layout to this one.
        Assert.Equal(new Vector3(-2.7f, -0.39f, -11.40701f), Pool.tutorial_box[0].transform.localPosition);
        // Next turns the floor from the identity set in Lay to 270 degrees.
        Assert.Equal(270f, Pool.floor_1.transform.eulerAngles.y, 3);

        // Floor 7 starts on a full-size brick that can be stood on.
        Lay(7);
        // A scale of 1 on x and y with 1.5711 on z is the full-size brick.
        Assert.Equal(new Vector3(1, 1, 1.5711f), Pool.n_brick[0].transform.localScale);
        NoExceptions();
    }

    // Floor 31 places lift 0 and floor 46 sword 0: their counts have to bring them out of the folders.
    [Fact]
    public void TheLiftOfFloor31AndTheSwordOfFloor46StandOnTheirFloors()
    {
        // The saved floor 46 is above startFloor 30, so the test may start at 30 and lay up to 46.
        Enter(q => Floor(q, 46), startFloor: 30);
        Lay(31);
        Assert.Equal(1, OnFloor(Pool.upDown));
        Assert.Equal(new Vector3(6.79f, 2.55f, -10.67f), Pool.upDown[0].transform.localPosition);
        Lay(46);
        Assert.Equal(1, OnFloor(Pool.soward));
        Assert.Equal(new Vector3(0.05f, 5.99f, -10.43f), Pool.soward[0].transform.localPosition);
        NoExceptions();
    }

    [Fact]
    public void EveryFifthFloorBringsTheFailWallAndTheNextFloorIsRaised()
    {
        Enter(q => Floor(q, 12), startFloor: 4);
        // On floor 5 the fail wall waits switched off, while yellow piece 4 is on at once.
        Lay(5);
        GameObject wall = Pool.failwall[0];
        Assert.False(wall.activeSelf);
        Assert.True(Pool.yellow_Folder[4].activeSelf);
        // 5.1 s gives a tenth of a second over the five the wall needs before it shows.
        ScenePlayer.RunFor(5.1f);
        Assert.True(wall.activeSelf);
        Assert.Same(Pool.floor_1.transform, wall.transform.parent);
        // The wall is put on the floor 14.36 above its origin.
        Assert.Equal(new Vector3(0, 14.36f, 0), wall.transform.localPosition);

        float y = Pool.floor_1.transform.position.y, wallY = P.wall.transform.localPosition.y;
        Lay(6);
        // One floor up raises the floor by 9.77 and the player's wall by 10. The fail wall goes
        // back to brick_Folder and yellow piece 4 switches off.
        Assert.Equal(y + 9.77f, Pool.floor_1.transform.position.y, 3);
        Assert.Equal(wallY + 10, P.wall.transform.localPosition.y, 3);
        Assert.Same(Pool.brick_Folder.transform, wall.transform.parent);
        Assert.False(Pool.yellow_Folder[4].activeSelf);

        Lay(10);
        y = Pool.floor_1.transform.position.y;
        Lay(11);
        // From 10 to 11 the rise is 19.54, twice the 9.77 seen from 5 to 6.
        Assert.Equal(y + 2 * 9.77f, Pool.floor_1.transform.position.y, 3);
        NoExceptions();
    }

    // ---------- moving, jumping, ladders ----------

    [Fact]
    public void TheStickAndKeysMoveAlongTheFaceTheJumpButtonJumpsAndALadderIsClimbed()
    {
        Enter(q => Floor(q, 9));
        Animator animator = P.playerControler.animator;
        Joystick stick = Get<JoyController>().joystick;

        Vector3 start = P.transform.position;
        // Full right on the stick for 0.5 s at the speed of 4 seen later gives about 2 units,
        // hence the 1.7 to 2.1 window.
        stick.SetInput(1, 0);
        ScenePlayer.RunFor(0.5f);
        Assert.Equal(1f, (float)P.h);
        Assert.InRange(P.transform.position.x - start.x, 1.7f, 2.1f);
        Assert.Equal(90f, P.playerControler.transform.eulerAngles.y, 3);
        Assert.Equal(1f, animator.GetFloat("Speed"));
        stick.SetInput(0, 0);

        // Direction 2 puts movement on the z axis. Horizontal -1 then moves toward -z, faces 180
        // degrees and sets Speed to -1.
        P.direction = 2;
        start = P.transform.position;
        Input.SetAxis("Horizontal", -1);
        ScenePlayer.RunFor(0.5f);
        Input.SetAxis("Horizontal", 0);
        Assert.InRange(start.z - P.transform.position.z, 1.7f, 2.1f);
        Assert.Equal(start.x, P.transform.position.x, 3);
        Assert.Equal(180f, P.playerControler.transform.eulerAngles.y, 3);
        Assert.Equal(-1f, animator.GetFloat("Speed"));
        // Back to direction 1 so the jump and ladder run along x again.
        P.direction = 1;

        float ground = P.transform.position.y;
        Input.SetButton("Jump", true);
        // Ten frames with Jump held must lift the player more than one unit.
        ScenePlayer.Frames(10);
        Assert.True(P.transform.position.y > ground + 1);
        Assert.True(animator.GetBool("Jump"));
        Input.SetButton("Jump", false);
        Assert.True(ScenePlayer.RunUntil(() => P.controller.isGrounded, 100));
        // One frame after landing is needed before the Jump flag clears.
        ScenePlayer.Frame();
        Assert.False(animator.GetBool("Jump"));

        GameObject ladder = Pool.ladder[0];
        float y = P.transform.position.y;
        // Vertical held at 1 while staying on the ladder climbs about 2 units in 25 frames. The
        // player is held on the ladder's x and z, and the animator runs at 1.5.
        Input.SetAxis("Vertical", 1);
        Stay(ladder, 25);
        Assert.True(P.ladderCheck);
        Assert.InRange(P.transform.position.y - y, 1.7f, 2.1f);
        Assert.Equal(ladder.transform.position.x, P.transform.position.x, 3);
        Assert.Equal(ladder.transform.position.z, P.transform.position.z, 3);
        Assert.True(animator.GetBool("ladder"));
        Assert.Equal(1.5f, animator.speed);

        // Touching LadderTop stops the climb: ten more frames with up held leave the height
        // unchanged.
        ScenePlayer.Trigger(P.gameObject, "LadderTop");
        y = P.transform.position.y;
        Stay(ladder, 10);
        Assert.Equal(y, P.transform.position.y, 3);

        Input.SetAxis("Vertical", -1);
        // Holding down instead descends the same 1.7 to 2.1 units. Leaving the trigger then drops
        // the ladder animation.
        Stay(ladder, 25);
        Input.SetAxis("Vertical", 0);
        Assert.InRange(y - P.transform.position.y, 1.7f, 2.1f);
        ScenePlayer.Trigger(P.gameObject, ladder, "OnTriggerExit");
        ScenePlayer.Frame();
        Assert.False(animator.GetBool("ladder"));
        NoExceptions();
    }

    // ---------- traps and moving platforms ----------

    // Floor 25 sets lift 0's limit to 18; floor 26 sets none, so its lift rises to the default 8 that every floor starts from.
    [Fact]
    public void ALiftRisesWhileStoodOnToItsFloorsLimitAndReturnsAndASinkingOneSinks()
    {
        Enter(q => Floor(q, 50), startFloor: 25);
        Lay(26);
        GameObject lift = Pool.upDown[0];
        Vector3 home = lift.transform.position;
        // The first contact is an enter, after which 300 frames of stay carry the lift to floor
        // 26's limit of about 8.
        ScenePlayer.Trigger(lift, P.gameObject);
        Stay(lift, 300);
        Assert.InRange(lift.transform.localPosition.y, 8f, 8.05f);
        ScenePlayer.Trigger(lift, P.gameObject, "OnTriggerExit");
        // Within 3 s of stepping off, the lift must be back within half a unit above where it
        // started.
        ScenePlayer.RunFor(3);
        Assert.InRange(lift.transform.position.y, home.y, home.y + 0.5f);

        Lay(44);
        // Floor 44 marks lift 0 as sinking, so the same stand takes it down to about -2.12.
        Assert.True(Pool.up[0].downCheck);
        ScenePlayer.Trigger(lift, P.gameObject);
        Stay(lift, 300);
        Assert.InRange(lift.transform.localPosition.y, -2.15f, -2.09f);
        NoExceptions();
    }

    [Fact]
    public void TheRockIsPushedLogsFallAgainCannonBallsFlySpearsCycleAndShurikensTurn()
    {
        Enter(q => Floor(q, 10));
        GameObject rock = Pool.sphere[0];
        Rigidbody body = rock.GetComponent<Rigidbody>();
        // Standing one unit to the right of and below the rock, the push sends it toward -x.
        P.transform.position = rock.transform.position + new Vector3(1, -1, 0);
        ScenePlayer.Trigger(rock, P.gameObject);
        // While the rock is touched, the rock camera replaces DeathCam. Pushing slows the player
        // to 0.7, and leaving restores 4 and DeathCam.
        Assert.True(Get<Camera_Rock_Tracking>().gameObject.activeSelf);
        Assert.False(Get<DeathCam>().gameObject.activeSelf);
        Stay(rock, 5);
        Assert.False(body.isKinematic);
        Assert.True(body.velocity.x < 0);
        Assert.Equal(0.7f, (float)P.playerSpeed);
        Assert.True(P.playerControler.animator.GetBool("Push"));
        ScenePlayer.Trigger(rock, P.gameObject, "OnTriggerExit");
        Assert.Equal(4f, (float)P.playerSpeed);
        Assert.True(Get<DeathCam>().gameObject.activeSelf);

        Lay(15);
        GameObject log = Pool.woodSpawn[0].wood.gameObject;
        // The log reappears between 2.9 and 3.1 s after floor 15 is laid, at its spawn point, with
        // physics on.
        ScenePlayer.RunFor(2.9f);
        Assert.False(log.activeSelf);
        ScenePlayer.RunFor(0.2f);
        Assert.True(log.activeSelf);
        Assert.True(Vector3.Distance(Pool.wood[0].transform.position, log.transform.position) < 1e-3f);
        Assert.False(log.GetComponent<Rigidbody>().isKinematic);
        // Moved six units down, touching the player hides the log. It comes back at the spawn
        // within 5 s.
        log.transform.position += Vector3.down * 6;
        ScenePlayer.Trigger(log, P.gameObject);
        Assert.False(log.activeSelf);
        ScenePlayer.RunFor(5);
        Assert.True(log.activeSelf);
        Assert.True(Vector3.Distance(Pool.wood[0].transform.position, log.transform.position) < 1e-3f);

        Lay(19);
        Transform ball = Pool.cannon[0].transform.GetChild(0);
        ScenePlayer.RunFor(1);
        // After one second the first cannon ball is about 10 units from its cannon. A stay contact
        // with the player hides it.
        Assert.InRange(Vector3.Distance(ball.position, Pool.cannon[0].transform.position), 9.5f, 10.5f);
        ScenePlayer.Trigger(ball.gameObject, P.gameObject, "OnTriggerStay");
        Assert.False(ball.gameObject.activeSelf);

        Lay(44);
        SpearControl blade = Pool.spearControls[2];
        // Spear 2 is drawn in within 3.5 s and out again by 5 s. After a "Spear" trigger the same
        // cycle repeats over 3.5 s and 3 s more.
        ScenePlayer.RunFor(3.5f);
        Assert.True(blade.transform.localScale.y <= 0.25f);
        ScenePlayer.RunFor(1.5f);
        Assert.True(blade.transform.localScale.y >= 0.889f);
        ScenePlayer.Trigger(blade.gameObject, "Spear");
        ScenePlayer.RunFor(3.5f);
        Assert.True(blade.transform.localScale.y <= 0.25f);
        ScenePlayer.RunFor(3);
        Assert.True(blade.transform.localScale.y >= 0.889f);

        Lay(45);
        RepeatMovement shuriken = Pool.repeatMovements[0];
        float min = 0, max = 0;
        // Over 150 frames the shuriken swings to about -8.6 and 8.6. Its spin is 1500 at frame 50
        // and -1500 at the end.
        for (int i = 0; i < 150; i++)
        {
            ScenePlayer.Frame();
            min = Math.Min(min, shuriken.transform.localPosition.x);
            max = Math.Max(max, shuriken.transform.localPosition.x);
            if (i == 50) Assert.Equal(1500f, (float)shuriken.rotater.sr);
        }
        Assert.InRange(min, -8.8f, -8.5f);
        Assert.InRange(max, 8.5f, 8.8f);
        Assert.Equal(-1500f, (float)shuriken.rotater.sr);
        NoExceptions();
    }

    // ---------- damage, super armour, shields ----------

    // Merry carries no super armour (Item.Chr_Change sets none for her), so every hit rolls above it.
    [Fact]
    public void AHitSpendsAShieldThenKillsUnlessSuperArmourBlocksIt()
    {
        GamePlayer p = Enter(q =>
        {
            Floor(q, 9).Rows[GamePlayer.PublicInfo]["current_character"] = 10;
            q.Map(GamePlayer.Item, "item")["Shield"] = 1;
        });
        Item item = Get<Item>();
        Assert.Equal(0, (int)P.super_Armor_Probability);

        // The one shield absorbs the hit: hp stays 1 and the count drops to "0", locally at once
        // and on the server later.
        ScenePlayer.Trigger(P.gameObject, "Damge", "OnTriggerStay");
        Assert.Equal(1f, (float)P.playerHp);
        Assert.Equal("0", item.shield_text.text);
        Eventually(() => N(p.Stored(GamePlayer.Item)["item"]["M"], "Shield") == 0);
        // The damage colour shows by 0.2 s and is back to white 1 s later.
        ScenePlayer.RunFor(0.2f);
        Assert.Equal(P.damageColor, P.rendererColor.material.color);
        ScenePlayer.RunFor(1);
        Assert.Equal(Color.white, P.rendererColor.material.color);

        // At 100 the armour always blocks. The particle plays once and hp is untouched.
        P.super_Armor_Probability = 100;
        ScenePlayer.Trigger(P.gameObject, "Damge", "OnTriggerStay");
        Assert.Equal(1, P.super_Armor_Particle.playCount);
        Assert.Equal(1f, (float)P.playerHp);
        ScenePlayer.RunFor(1.2f);

        P.super_Armor_Probability = 0;
        // With no shield and no armour, a TopToBottom hit kills and fires Die.
        ScenePlayer.Trigger(P.gameObject, "TopToBottom");
        Assert.True(P.playerHp <= 0);
        Assert.Contains("Die", P.playerControler.animator.triggersFired);
        Assert.Equal("0", item.shield_text.text);
        NoExceptions();
    }

    // ---------- the next floor ----------

    [Fact]
    public void TheFloorEndTriggersLayTheNextFloorTurnTheCameraAndSaveTheFloorAndItsCoins()
    {
        GamePlayer p = Enter();
        CamraTracking tracking = Get<CamraTracking>();
        float floorY = Pool.floor_1.transform.position.y;

        // A log passing a corner trigger leaves the floor as it is: only the player turns it.
        ScenePlayer.Trigger(Get<RotatorColider2>().gameObject, Pool.wood[0]);
        Assert.Equal(floorY, Pool.floor_1.transform.position.y, 3);

        // The player at the corner lays floor 2: direction 2, "2F", 4 lifts, the floor up by 9.77
        // and the player moved to x 10.516.
        ScenePlayer.Trigger(Get<RotatorColider>().gameObject, P.gameObject);
        Assert.Equal(2, (int)P.myfloor_int);
        Assert.Equal(2, (int)P.direction);
        Assert.Equal("2F", Get<Item>().current_Floor.text);
        Assert.Equal(4, OnFloor(Pool.upDown));
        Assert.Equal(floorY + 9.77f, Pool.floor_1.transform.position.y, 3);
        Assert.Equal(10.516f, P.transform.position.x, 3);

        // Cam1 starts the turn, sets the rig to 270 degrees with its target at 14.17, and pays out
        // 8 to 15 coins.
        ScenePlayer.Trigger(P.gameObject, "Cam1");
        Assert.True(P.rotateCheck);
        Assert.Equal(270f, tracking.transform.eulerAngles.y, 3);
        Assert.Equal(14.17f, tracking.targetPosition.y, 3);
        int coins = int.Parse(Get<Item>().plus_Up.amount_text.text);
        Assert.InRange(coins, 8, 15);
        Eventually(() => N(p.Stored(GamePlayer.PublicInfo), "floor") == 2);
        // The account's saved coins are expected to be 1000 plus the coins shown.
        Eventually(() => N(p.Stored(GamePlayer.Item), "coin") == 1000 + coins);
        ScenePlayer.RunFor(1);
        // The camera swings round after the turned rig, most of the quarter turn in a second.
        Assert.InRange(Mathf.DeltaAngle(270f, Get<DeathCam>().transform.eulerAngles.y), 0f, 45f);
        Assert.True(Get<DeathCam>().cam.orthographicSize > 6.4f);
        Assert.True(tracking.transform.position.y > 5);

        // Stop ends the turn that Cam1 began.
        ScenePlayer.Trigger(P.gameObject, "Stop");
        Assert.False(P.rotateCheck);
        NoExceptions();
    }

    // ---------- stars and the pressure plate ----------

    [Fact]
    public void TheRockSinksThePlateAndTurnsTheBlockAndAStarIsCollectedAndSaved()
    {
        GamePlayer p = Enter(q => Floor(q, 10));
        Item item = Get<Item>();
        GameObject plate = Pool.button[0], block = Pool.turning_block[0];
        float plateY = plate.transform.position.y;
        P.quest_Check = true;
        // The rock, not the player, presses the plate: it plays its sound and sinks 0.235 within
        // half a second.
        ScenePlayer.Trigger(plate, Pool.sphere[0]);
        Assert.True(plate.GetComponent<AudioSource>().isPlaying);
        ScenePlayer.RunFor(0.5f);
        Assert.Equal(plateY - 0.235f, plate.transform.position.y, 3);
        // The press clears quest_Check and brings back DeathCam. Three more seconds bring the
        // block to within a degree below 0.
        Assert.False(P.quest_Check);
        Assert.True(Get<DeathCam>().gameObject.activeSelf);
        ScenePlayer.RunFor(3);
        Assert.InRange(Mathf.DeltaAngle(0, block.transform.localEulerAngles.z), -1f, 0f);

        // The star does not appear on every lay of floor 15, so floor 15 is laid up to 40 times
        // until it shows.
        for (int i = 0; i < 40 && !Pool.star.activeSelf; i++) Lay(15);
        Assert.True(Pool.star.activeSelf);
        // Collecting the star raises the count to 1 and shows 1 with the star sprite on a visible
        // background. The count is saved to the server.
        ScenePlayer.Trigger(Pool.star, P.gameObject);
        Assert.Equal("1", item.star_text.text);
        Assert.Equal("1", item.plus_Up.amount_text.text);
        Assert.Same(item.plus_Up.star_sprite, item.plus_Up.star_Image.sprite);
        Assert.True(item.plus_Up.background.gameObject.activeSelf);
        Eventually(() => N(p.Stored(GamePlayer.Item), "Star") == 1);
        ScenePlayer.RunFor(1);
        // Within a second the star is switched off and parked in brick_Folder.
        Assert.False(Pool.star.activeSelf);
        Assert.Same(Pool.brick_Folder.transform, Pool.star.transform.parent);
        NoExceptions();
    }

    // ---------- potions ----------

    // Potion heals only when potion_Increase_Amount is 10, a field nothing sets; the tutorial's potion adds shields on screen only.
    [Fact]
    public void APotionChangesNothingAndTheTutorialPotionAddsShieldsWithoutSaving()
    {
        GamePlayer p = Enter(q => Floor(q, 9));
        Item item = Get<Item>();
        // With no shields, the shield text is grey.
        Assert.Equal(new Color(0.33f, 0.33f, 0.33f, 1), item.shield_text.color);

        item.Potion();
        Assert.Equal("0", item.shield_text.text);
        Assert.Equal(1f, (float)P.playerHp);

        item.tutorial_Potion = 1;
        // Set to 1, the tutorial potion shows one shield, whitens the icon and sets
        // current_Shield. The stored shield count stays 0.
        item.Tutuorial_Potion();
        Assert.Equal("1", item.shield_text.text);
        Assert.Equal(Color.white, item.shield_Image.color);
        Assert.Equal(1, (int)item.current_Shield);
        Assert.Equal(0, N(p.Stored(GamePlayer.Item)["item"]["M"], "Shield"));
        NoExceptions();
    }

    // ---------- cameras and effects ----------

    [Fact]
    public void CamerasLightsSkyFogAndEffectsActOverFrames()
    {
        Enter(q => Floor(q, 9));
        CamraTracking tracking = Get<CamraTracking>();
        Transform cam = Get<DeathCam>().transform;
        Vector3 offset = cam.position - tracking.transform.position;
        // Raising the target by 10 draws the rig above 12 within 2 s. The camera keeps its offset
        // from the rig to 0.001.
        tracking.targetPosition.y += 10;
        ScenePlayer.RunFor(2);
        Assert.True(tracking.transform.position.y > 12);
        Assert.True(Vector3.Distance(offset, cam.position - tracking.transform.position) < 1e-3f);

        // Precision 1 is one decimal place: the sky's rotation is expected to track Time.time.
        Assert.Equal(Time.time, RenderSettings.skybox.GetFloat("_Rotation"), 1);

        RotateLight sun = Get<RotateLight>();
        float turn = sun.rotateAmount;
        sun.enabled = true;
        ScenePlayer.RunFor(7.3f);
        // In 7.3 s the sun turns 180 degrees. Its y is compared through Quaternion.Euler so both
        // angles lie in 0 to 360.
        Assert.Equal(turn - 180, (float)sun.rotateAmount, 3);
        Assert.Equal(Quaternion.Euler(39.56f, turn - 180 - 38.4f, 0).eulerAngles.y, sun.transform.eulerAngles.y, 2);

        Light flicker = Get<WFX_LightFlicker>().GetComponent<Light>();
        int toggles = 0;
        for (int i = 0; i < 30; i++)
        {
            bool on = flicker.enabled;
            ScenePlayer.Frame();
            if (flicker.enabled != on) toggles++;
        }
        // 9 to 11 switches in 30 frames is about one every third frame.
        Assert.InRange(toggles, 9, 11);

        FogController fog = Get<FollowPlayer>().fogController;
        fog.enabled = true;
        float x = fog.transform.localPosition.x;
        ScenePlayer.RunFor(1);
        // The fog drifts 0.5 toward -x each second. Past -14 it wraps to 14.
        Assert.Equal(x - 0.5f, fog.transform.localPosition.x, 3);
        fog.transform.localPosition = new Vector3(-14.01f, 0, 0);
        ScenePlayer.Frame();
        Assert.Equal(14f, fog.transform.localPosition.x);

        // The scene holds no such effect, so this one is the only one running.
        Assert.Null(Get<CFX_AutoDestructShuriken>());
        var effect = new GameObject("effect").AddComponent<CFX_AutoDestructShuriken>();
        // With OnlyDeactivate set, the finished effect is expected to switch off, not vanish. Its
        // object is still there to check activeSelf.
        effect.OnlyDeactivate = true;
        effect.GetComponent<ParticleSystem>().Play();
        ScenePlayer.RunFor(1);
        Assert.True(effect.gameObject.activeSelf);
        effect.GetComponent<ParticleSystem>().Stop();
        ScenePlayer.RunFor(0.6f);
        Assert.False(effect.gameObject.activeSelf);

        // On "fail", FollowCam stops. The camera goes to the player's x, 0.5 above the player,
        // with an orthographic size of 2.86.
        ScenePlayer.Trigger(P.gameObject, "fail");
        ScenePlayer.Frame();
        Assert.False(cam.GetComponent<FollowCam>().enabled);
        Assert.Equal(P.transform.position.y + 0.5f, cam.position.y, 3);
        Assert.Equal(P.transform.position.x, cam.position.x, 3);
        Assert.Equal(2.86f, Get<DeathCam>().cam.orthographicSize);
        NoExceptions();
    }

    /// <summary>
    /// Each test ends here: any exception ScenePlayer recorded from scene scripts fails it.
    /// </summary>
    static void NoExceptions() { Assert.Empty(ScenePlayer.Exceptions); }
}
