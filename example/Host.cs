// The host's part, which Unity's player does for the game: builds the two scenes as the Unity scenes
// hold them, every field the scripts read wired, and runs one frame a command with that input.
// Art is a blank placeholder: a texture or a clip is a name.
using System;
using System.Linq;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// Passed to SendMessage for the simulated mouse and hit events, so a target whose scripts lack
    /// that handler is skipped without the "has no receiver!" log.
    /// </summary>
    const SendMessageOptions Quiet = SendMessageOptions.DontRequireReceiver;
    /// <summary>
    /// Screen row of the next button: Button takes it and moves it on, so buttons of every window
    /// get rectangles 50 pixels apart that never overlap. In the main menu btn_sound has row 0, the
    /// play menu buttons rows 1 to 4, the freestyle buttons 5 to 7, the environment buttons 8 to 11
    /// and btn_buy row 12.
    /// </summary>
    static int row;

    // Scene 0 "splash", scene 1 "mainmenu"; starts in scene 0 and runs its first frame.
    public static void Start()
    {
        // Cleared first so that a second call does not append the scenes again; a scene's place in
        // the list is the index that Load and LoadLevel use.
        Engine.scenes.Clear();
        Engine.scenes.Add(("splash", () => new GameObject("splash").AddComponent<splash>()));
        Engine.scenes.Add(("mainmenu", MainMenu));
        // Load comes before Frame because Frame only visits objects already in Engine.objects.
        Engine.Load(0);
        Engine.Frame();
    }

    static GameObject Make(string name, GameObject parent, float x = 0, float y = 0, float z = 0)
    {
        GameObject o = new GameObject(name);
        // x, y and z are world coordinates: the parent is set first, so the position setter turns
        // them into a position local to that parent. Set the other way round, the stored local
        // position would be the world one, and the object would be moved by the parent's offset
        // and yaw.
        o.transform.parent = parent == null ? null : parent.transform;
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    static Texture2D Tex(string name)
    {
        // Art is only a name: the show command prints a texture through its name.
        return new Texture2D { name = name };
    }

    // A button: its GUITexture on a row of its own on the screen, a sound source and its script.
    static T Button<T>(string name, GameObject window) where T : MonoBehaviour, new()
    {
        GameObject o = Make(name, window);
        // Row r gets the rectangle x 0..200, y 50r..50r+40, which HitTest and the touch command
        // use. The post-increment gives the first button y 0..40 and the second y 50..90.
        o.AddComponent<GUITexture>().pixelInset = new Rect(0, 50 * row++, 200, 40);
        o.AddComponent<AudioSource>();
        // The script is returned before any frame has started it, so the caller can wire its
        // fields before the next frame runs its Start.
        return o.AddComponent<T>();
    }

    static void MainMenu()
    {
        // MainMenu runs each time scene 1 is built; without the reset the buttons of a rebuilt
        // menu would start further down the screen.
        row = 0;
        AudioClip click = new AudioClip { name = "click" };
        // The camera sits at z -10, and ScreenPointToRay casts along +z from it; the tag lets
        // Camera.main find it.
        GameObject cam = Make("Main Camera", null, 0, 0, -10);
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        cam.AddComponent<camera>();

        c music = Make("Music", null).AddComponent<c>();
        // Range(1, 5) yields 1 to 5, so music_1 to music_5, each a child of Music; they are
        // switched off at the end.
        music.music = Enumerable.Range(1, 5).Select(i => Make("music_" + i, music.gameObject)).ToArray();
        string[] places = { "stage", "room", "home", "outdoor" };
        // One environment per place, in the order of places, so index i here matches current_index
        // i and prices[i] below.
        GameObject[] environments = places.Select(p => Make("environment_" + p, null)).ToArray();

        // The windows are roots; all but mainmenu_window are switched off at the end, so the menu
        // opens alone.
        GameObject mainmenu = Make("mainmenu_window", null);
        GameObject playmenu = Make("playmenu_window", null);
        GameObject freestyle = Make("freestyle_window", null);
        GameObject help = Make("help_window", null);
        GameObject shop = Make("shop_window", null);
        GameObject environment = Make("environment_window", null);
        GameObject gameoverWindow = Make("gameover_window", null);
        GameObject player = Make("player_all_data", null);

        btns_sound sound = Button<btns_sound>("btn_sound", mainmenu);
        sound.btns_texture = new[] { Tex("sound_on"), Tex("sound_off") };
        sound.btns_gui = sound.guiTexture;
        sound.ButtonClickSound = click;

        // The popup comes first, so that on Escape it resets btn_callout before the menu closes.
        Make("callout_popup", playmenu).AddComponent<deactivate>();
        foreach (string type in new[] { "freestyle", "callout", "timebase", "menu" })
        {
            btns_playMenu b = Button<btns_playMenu>("btn_" + type, playmenu);
            b.btnType = type;
            b.btns_texture = new[] { Tex(type), Tex(type + "_pressed") };
            b.btns_gui = b.guiTexture;
            // Each play menu button starts on its first, unpressed texture; the sound button is
            // given none here.
            b.btns_gui.texture = b.btns_texture[0];
            b.ButtonClickSound = click;
            b.mainmenu_window = mainmenu;
            b.playmenu_window = playmenu;
            b.free_style_playgame = freestyle;
        }

        foreach (string type in new[] { "pointsbase", "jugglerbase", "help" })
        {
            btns_freestyleoption b = Button<btns_freestyleoption>("btn_" + type, freestyle);
            b.btnType = type;
            b.btns_texture = new[] { Tex(type), Tex(type + "_pressed") };
            b.btns_gui = b.guiTexture;
            b.btns_gui.texture = b.btns_texture[0];
            b.ButtonClickSound = click;
            b.freestyle_window = freestyle;
            b.mainmenu_window = mainmenu;
            b.help_window = help;
        }

        // The environment buttons come before the buy button, so their first-run seed is saved
        // before the buy button reads the balance.
        GameObject notEnough = Make("not_enough_money_window", environment);
        GUITexture title = Make("bar_title", environment).AddComponent<GUITexture>();
        GUIText balance = Make("total_points_text", environment).AddComponent<GUIText>();
        Texture2D select = Tex("select"), equipped = Tex("equipped");
        // stage costs 0; the price also names the price texture, for example price_1500 for room.
        int[] prices = { 0, 1000, 1500, 2000 };
        btns_environment[] products = new btns_environment[4];
        for (int i = 0; i < 4; i++)
        {
            // Kept in products as well, so that busSelect_gui can be filled once btn_buy exists.
            btns_environment b = products[i] = Button<btns_environment>("btn_" + places[i], environment);
            b.btnType = places[i];
            b.btns_texture = new[] { Tex(places[i]), Tex(places[i] + "_pressed") };
            b.btns_gui = b.guiTexture;
            b.btns_gui.texture = b.btns_texture[0];
            b.barTitle_texture = Tex("title_" + places[i]);
            b.barTitle_gui = title;
            b.ButtonClickSound = click;
            b.totalPoints_text = balance;
            b.current_index = i;
            // All four buttons share the one environments array and tell theirs apart by
            // current_index.
            b.envirnment = environments;
            b.productPrice = prices[i];
            b.selector_texture = select;
            b.equiped_texture = equipped;
            b.price_texture = Tex("price_" + prices[i]);
            b.not_enough_money_window = notEnough;
            b.shop_window = shop;
            b.itsself_window = environment;
        }
        btns_product buy = Button<btns_product>("btn_buy", environment);
        buy.btnType = "buy";
        // btn_buy's own GUITexture; the same instance is handed to every environment button below.
        buy.busSelect_gui = buy.guiTexture;
        buy.equiped_texture = equipped;
        buy.ButtonClickSound = click;
        buy.not_enough_money_window = notEnough;
        buy.totalPoints_text = balance;
        // The environment buttons were made before btn_buy, so its GUITexture is wired afterwards;
        // this still happens before any frame runs their Start.
        foreach (btns_environment b in products)
        {
            b.busSelect_gui = buy.guiTexture;
        }

        // A root object that is not switched off here, so its scripts start in the scene's first
        // frame.
        GameObject game = Make("game", null);
        setenvirnment start = game.AddComponent<setenvirnment>();
        start.envirnment = environments;
        start.player_all_data = player;
        start.mainmenu_window = mainmenu;
        game.AddComponent<playermovement>();

        // The game: the ball and its stands in front of the player, who faces the camera (yaw 180).
        GameObject ball = Make("football", player, -1, 2, 3);
        ball.tag = "football";
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Collider>();
        move_ball1 juggling = ball.AddComponent<move_ball1>();
        juggling.football = ball;
        juggling.gameType = "FreeStyle";
        juggling.FootballStand = new GameObject[8];
        juggling.FootballStand_position = new GameObject[8];
        // Stand i lies at x = i - 3.5, from -3.5 to 3.5, one unit apart and centred on the player,
        // with a marker 3 units up and 1 unit nearer the camera; names and tags run stand_1 to
        // stand_8.
        for (int i = 0; i < 8; i++)
        {
            juggling.FootballStand[i] = Make("stand_" + (i + 1), player, i - 3.5f, 0, 3);
            juggling.FootballStand[i].tag = "stand_" + (i + 1);
            juggling.FootballStand[i].AddComponent<Collider>();
            juggling.FootballStand_position[i] = Make("position_" + (i + 1), player, i - 3.5f, 3, 2);
        }
        // The score texts are children of player_all_data, so they are switched on and off with
        // it.
        juggling.TotalScore = Make("total_score_text", player).AddComponent<GUIText>();
        juggling.BestScore = Make("best_score_text", player).AddComponent<GUIText>();

        GameObject trigger = Make("gameover_trigger", player, 0, -2, 3);
        // A trigger, so a hit command on it sends OnTriggerEnter with the other collider instead
        // of OnCollisionEnter.
        trigger.AddComponent<Collider>().isTrigger = true;
        trigger.AddComponent<AudioSource>();
        gameover over = trigger.AddComponent<gameover>();
        over.gameover_window = gameoverWindow;
        over.audio_gameover = new AudioClip { name = "gameover" };

        Make("a1_front_centre", player, 0, 1, 0);
        GameObject juggler = Make("juggleranimation", player, 0, 0, 5);
        // Yaw 180 turns the juggler's forward axis to -z, toward the camera at z -10.
        juggler.transform.eulerAngles = new Vector3(0, 180, 0);
        foreach (string anchor in new[] { "a1_right", "a1_left", "a1_centre", "a2_right", "a2_left", "a3_right", "a3_left", "a4_right" })
        {
            Make(anchor, juggler, 0, 1, 5);
        }
        // Each part becomes a child of the last, one chain that GameObject.Find can walk with a
        // path such as Group/Main/DeformationSystem; the collider goes on the deepest part.
        GameObject bone = juggler;
        foreach (string part in "Group Main DeformationSystem Root_M BackA_M BackB_M Chest_M Neck_M NeckPart1_M NeckPart1_M_tangentConstraint1".Split(' '))
        {
            bone = Make(part, bone, 0, 1.6f, 5);
        }
        bone.AddComponent<Collider>();
        Animation clips = juggler.AddComponent<Animation>();
        foreach (string clip in "fdef rh_up_2 rh_dn_2 lh_up_2 lh_dn_2 hd_dn hd_up rlg_up_1 rlg_dn_1 llg_up_1 llg_dn_1 rft_up rft_dn srft_up srft_dn lft_up lft_dn".Split(' '))
        {
            // Every clip lasts 0.5 s; with Time's fixed 0.02 s step, IsPlaying stays true for
            // about 25 frames at speed 1.
            clips.AddClip(new AnimationClip { name = clip, length = 0.5f }, clip);
        }
        animationp moves = juggler.AddComponent<animationp>();
        moves.gb_texture = new[] { Tex("cloth_0"), Tex("cloth_1"), Tex("cloth_2") };
        moves.gb_object = new Material { name = "player_cloth" };
        moves.football = ball.transform;
        headlook look = juggler.AddComponent<headlook>();
        look.head = Make("Head_M", juggler, 0, 1.8f, 5).transform;
        look.football = ball.transform;

        // The clicked body part: a head collider that the camera's ray meets at screen point (0, 0).
        GameObject head = Make("head", null);
        head.tag = "head";
        // The head's box is 1 unit wide about the origin: the ray for screen point (0, 0) starts
        // at (0, 0, -10) and, going along +z, enters it at z -0.5, a distance of 9.5.
        head.AddComponent<Collider>();
        head.AddComponent<GUIText>();
        head.AddComponent<movebodypartsonclicks>().text_d = head.GetComponent<GUIText>();

        // Done last because SetActiveRecursively only changes objects that exist when it is
        // called. It switches off each listed object with its descendants, so the ball, stands,
        // juggler and score texts under player_all_data stay off, and their scripts do not start,
        // until something turns them on.
        foreach (GameObject closed in music.music.Concat(new[] { playmenu, freestyle, help, shop, environment, gameoverWindow, player }))
        {
            closed.SetActiveRecursively(false);
        }
    }

    // Runs one command: one frame with its input (show runs none).
    public static void Run(string line)
    {
        // Empty entries are dropped, so extra spaces are allowed; an empty line runs no frame.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0)
        {
            return;
        }
        // active searches every object, switched off or not, because GameObject.Find only sees
        // active ones; the other commands can only aim at active objects. With a single word,
        // target stays null.
        GameObject target = w.Length < 2 ? null : w[0] == "active" ? Engine.objects.FirstOrDefault(o => o.name == w[1]) : GameObject.Find(w[1]);
        // For these five commands a missing target ends the command before any frame runs.
        if (target == null && new[] { "click", "touch", "hit", "send", "active" }.Contains(w[0]))
        {
            Console.WriteLine("no such active object");
            return;
        }
        switch (w[0])
        {
            case "click":
                // All three messages reach the target within one frame, after the scripts' Start
                // and before their Update.
                Engine.Frame(() =>
                {
                    target.SendMessage("OnMouseEnter", null, Quiet);
                    target.SendMessage("OnMouseUp", null, Quiet);
                    target.SendMessage("OnMouseExit", null, Quiet);
                });
                break;
            case "touch":
                // touch presses the centre of the target's GUITexture rectangle: btn_buy on row 12
                // gets (100, 620). Began and Ended come in the same frame, and Frame empties
                // touches after it.
                Rect r = target.GetComponent<GUITexture>().pixelInset;
                Vector2 at = new Vector2(r.x + r.width / 2, r.y + r.height / 2);
                Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = at }, new Touch { phase = TouchPhase.Ended, position = at } };
                Engine.Frame();
                break;
            case "escape":
                // Frame clears keyDown afterwards, so Escape is down for this frame only.
                Input.keyDown = KeyCode.Escape;
                Engine.Frame();
                break;
            case "press":
            case "release":
                // press and release take x and y; the position stays for later frames, while Frame
                // clears mouseDown and mouseUp after this one.
                Input.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0);
                Input.mouseDown = w[0] == "press";
                Input.mouseUp = w[0] == "release";
                Engine.Frame();
                break;
            case "hit":
                // hit names the target and a second active object; both need colliders. If either
                // is a trigger, the target gets OnTriggerEnter with the other's collider (hit
                // gameover_trigger football); otherwise it gets OnCollisionEnter with a Collision
                // that holds it.
                Collider other = GameObject.Find(w[2]).collider;
                Engine.Frame(() =>
                {
                    if (target.collider.isTrigger || other.isTrigger)
                    {
                        target.SendMessage("OnTriggerEnter", other, Quiet);
                    }
                    else
                    {
                        target.SendMessage("OnCollisionEnter", new Collision { collider = other }, Quiet);
                    }
                });
                break;
            case "send":
                // send calls method w[2] on the target's scripts, with an integer argument when
                // one is given; without Quiet, a method that no script has is logged as having no
                // receiver.
                Engine.Frame(() => target.SendMessage(w[2], w.Length > 3 ? int.Parse(w[3]) : null));
                break;
            case "active":
                // Switches the object and its descendants, then runs a frame, so scripts that are
                // now active and not yet started run Start, and all active ones run Update.
                target.SetActiveRecursively(w[2] == "on");
                Engine.Frame();
                break;
            case "frames":
                // Each frame moves Time.time on by 0.02 s, so "frames 25" covers half a second.
                for (int i = 0; i < int.Parse(w[1]); i++)
                {
                    Engine.Frame();
                }
                break;
            case "show":
                // show runs no frame: it lists active objects with their GUIText text and texture
                // name, then every saved preference in sorted key order.
                foreach (GameObject o in Engine.objects.Where(o => o.active))
                {
                    GUIText text = o.GetComponent<GUIText>();
                    GUITexture texture = o.GetComponent<GUITexture>();
                    Console.WriteLine(o.name + (text == null ? "" : " text=" + text.text) + (texture == null ? "" : " texture=" + texture.texture));
                }
                foreach (var pref in PlayerPrefs.saved)
                {
                    Console.WriteLine("pref " + pref.Key + "=" + pref.Value);
                }
                break;
            default:
                Console.WriteLine("unknown command " + w[0]);
                break;
        }
    }
}
