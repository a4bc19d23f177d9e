// The scene "Game": the objects that Game.unity would hold, linked as the scripts expect.
// Fields left unset get blank placeholders named after them.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scene "Game" in code. Build creates the objects, links the scripts' fields to each
/// other and ends with FillBlanks, so each explicit link must be set before that call, or the field
/// gets a separate placeholder.
/// </summary>
public static class Scene
{
    // Layers, and which of them meet (the project's physics settings).
    public const int GROUND = 8, CHARACTER = 9, ENEMY = 10, SURIKEN = 11, SAKURA_SURIKEN = 12, SKILL = 13,
        PLATFORM = 14, HOUSE = 15, CHECKER = 16, DETECTOR = 17;

    /// <summary>
    /// Pairs are unordered, since Build tests both orders. Any pair of layers 0 to 17 that is not
    /// listed is set to ignore collisions, including a layer paired with itself, such as ENEMY with
    /// ENEMY.
    /// </summary>
    static readonly (int, int)[] _meeting =
    {
        (GROUND, CHARACTER), (CHARACTER, DETECTOR), (CHARACTER, SURIKEN), (CHARACTER, HOUSE),
        (SKILL, ENEMY), (SKILL, SURIKEN), (SAKURA_SURIKEN, ENEMY), (CHECKER, PLATFORM),
    };

    /// <summary>
    /// The characters' start point. Katon (3.5 to the right) and Resengan (1.5 to the right) are
    /// placed from it, and the checker's yPositionGround takes its height.
    /// </summary>
    public const float CHARACTER_X = -6f, CHARACTER_Y = -3f;

    /// <summary>
    /// Hands Build to Engine under the name that Program.Start loads right after calling this.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene("Game", Build);
    }

    static void Build()
    {
        // Sets every ordered pair of layers 0 to 17. For example, (CHARACTER, SURIKEN) = (9, 11)
        // is listed, so it is not ignored, while (ENEMY, ENEMY) = (10, 10) is not listed, so it is
        // ignored. Layers above 17 are left as they were.
        for (int a = 0; a <= DETECTOR; a++)
            for (int b = 0; b <= DETECTOR; b++)
                Physics2D.IgnoreLayerCollision(a, b, !_meeting.Contains((a, b)) && !_meeting.Contains((b, a)));

        // Awake order: the localizer first (the characters read it), Begin last.
        var localizer = Add<LocalizerMonoBehavior>(Obj("Localizer"));

        // Obj puts every object at z = 0, so this places the camera 10 units behind them.
        var camera = Obj("Main Camera", null, 0, 0, true, "MainCamera");
        camera.transform.position = new Vector3(0, 0, -10);
        var cameraScript = Add<CameraScript>(camera);

        // The ground's top is at -4.25 + 1.5 / 2 = -3.5, which is where a 1-unit-high character's
        // bottom edge lies at CHARACTER_Y = -3. The box is solid and spans x from -20 to 20.
        var ground = Obj("Ground", null, 0, -4.25f, true, "Ground", GROUND);
        Box(ground, 40, 1.5f, false);

        var menu = Add<Menu>(Obj("Menu", null, 0, 0, true, "Menu"));
        menu.enabled = false;
        var ui = Add<UserInterface>(Obj("UI", null, 0, 0, true, "UI"));

        // The world: platforms that the world shifter moves left; one holds a house.
        var world = Obj("World");
        var ws = Add<WorldShifter>(world);
        ws.enabled = false;
        // In units per second: WorldShifter.Update multiplies it by the frame time.
        ws.speed = 4f;
        ws.platforms = new Platform[3];
        for (int i = 0; i < 3; i++)
        {
            // Platforms are centred at -5, 5 and 15 and are 10 wide each, so they join edge to
            // edge from -10 to 20. Their triggers are on PLATFORM, which meets only CHECKER.
            var platformObject = Obj("Platform " + (i + 1), world.transform, -5 + 10 * i, 0, true, null, PLATFORM);
            Box(platformObject, 10, 10, true);
            ws.platforms[i] = Add<Platform>(platformObject);
            // Only the middle platform, the one that carries the house, gets false.
            ws.platforms[i].isBottomOnly = i != 1;
        }
        // A platform that left the view goes behind the last one (Platform.Shifting takes 12 off).
        ws.platformsWidth = 3 * 10 + 12;
        // The house is a child of the middle platform at its centre, so it scrolls with it. Its
        // 8×8 trigger is on HOUSE, which meets only CHARACTER.
        var house = Obj("House", ws.platforms[1].transform, 0, 0, true, null, HOUSE);
        Box(house, 8, 8, true);
        var home = Add<Home>(house);
        home.ft = Add<FloorTrigger>(house);
        // The floor starts inactive. It is a solid 8×0.5 box whose top is 0.5 above the house
        // centre, on the same GROUND layer as the ground, which the characters' groundLayer mask
        // selects.
        home.ft.floor = Obj("Floor", house.transform, 0, 0.25f, false, "Ground", GROUND);
        Box(home.ft.floor, 8, 0.5f, false);
        Add<TopCollider>(home.ft.floor);

        // A 0.5-wide trigger at x = 9.5 on CHECKER, so platforms are the only layer it meets.
        var checker = Add<PlatformChecker>(Obj("PlatformChecker", null, 9.5f, 0, true, null, CHECKER));
        Box(checker.gameObject, 0.5f, 10, true);
        // The number passed to each prefab is its detector reach: 2, or 9 for Enemy6 and Enemy8,
        // the two that EnemyPrefab gives a suriken.
        checker.enemiesGo = new[]
        {
            EnemyPrefab<Enemy4>(2), EnemyPrefab<Enemy5>(2), EnemyPrefab<Enemy6>(9),
            EnemyPrefab<Enemy7>(2), EnemyPrefab<Enemy8>(9),
        };
        checker.xPosition1 = -3;
        checker.xPosition2 = 0;
        checker.xPosition3 = 3;
        checker.xPosition4 = 2;
        // Equal to the characters' start height.
        checker.yPositionGround = CHARACTER_Y;
        checker.yPositionHouse = 1;

        // The black hole draws in what comes within 4.5 units of it (an Enemy8 further off may still throw).
        var blackHolePoint = Obj("BlackHole", null, -2.5f, 0, false, "BlackHole", SKILL);
        // 9 wide about x = -2.5, so it covers x from -7 to 2, which takes in the characters' start
        // at -6. As a SKILL trigger it meets only ENEMY and SURIKEN.
        Box(blackHolePoint, 9, 10, true);
        Add<BlackHoleTrigger>(blackHolePoint);
        cameraScript.blackHole = blackHolePoint;

        // The in-game HUD.
        var hud = Obj("HUD", null, 0, 0, false);
        var characterStatus = Add<CharacterStatus>(hud);
        var gameData = Add<GameData>(hud);
        var liveBar = Add<LiveBar>(Obj("LiveBar", hud.transform));
        var buttonShotSakura = Obj("buttonShotSakura", hud.transform, 0, 0, false);
        var buttonShotSakuraPanel = Obj("buttonShotSakuraPanel", hud.transform, 0, 0, false);
        Add<SakuraShotPanel>(buttonShotSakuraPanel);
        // Put makes these blanks now as children of the HUD, so they switch on and off with it,
        // and the textHP link below can already use the lives text.
        Put(gameData, hud, "textScored", "textMoney", "textLives", "textChakra", "imageLives", "imageChakra");
        Put(menu, hud, "textDontEnoughChakra", "imageCurrentSkill", "buttonSkill1", "buttonSkill2", "buttonSkill3",
            "blockSkill1", "blockSkill2", "blockSkill3", "closeSkill1", "closeSkill2", "closeSkill3");
        // Alpha 0 keeps this text out of Program's report of shown texts until something raises
        // it. The localizer gets the same Text object.
        menu.textDontEnoughChakra.color = new Color(1, 0, 0, 0);
        localizer.textNoCharka = menu.textDontEnoughChakra;

        // The four characters, inactive until Play.
        string[] names = { "Naruto", "Sakura", "Sasuke", "Kakashi" };
        var characters = new CharacterController[4];
        for (int i = 0; i < 4; i++)
        {
            // Each character starts at CHARACTER_X/CHARACTER_Y, inactive, on CHARACTER, which
            // meets GROUND, DETECTOR, SURIKEN and HOUSE.
            var character = Obj("Character " + names[i], null, CHARACTER_X, CHARACTER_Y, false, "Character", CHARACTER);
            Box(character, 1, 1, false);
            var body = character.AddComponent<Rigidbody2D>();
            body.gravityScale = 5;
            character.AddComponent<Animator>();
            var cc = characters[i] = Add<CharacterController>(character);
            cc.cameraTransform = camera.transform;
            // At -0.5, which is the bottom edge of the 1×1 box.
            cc.groundChecker = Obj("groundChecker", character.transform, 0, -0.5f).transform;
            // A layer mask: 1 << 8 = 256 selects GROUND only, the layer of both the ground and the
            // house floor.
            cc.groundLayer = 1 << GROUND;
            cc.cameraScript = cameraScript;
            // Placed 1.75 ahead with a width of 2.5, so it covers local x from 0.5 to 3, starting
            // at the box's front edge. Being on SKILL lets it meet enemies and surikens.
            cc.triggerAttack = Obj("triggerAttack", character.transform, 1.75f, 0, false, null, SKILL);
            Box(cc.triggerAttack, 2.5f, 1, true);
            Add<AttackTrigger>(cc.triggerAttack);
            Obj("CharacterCenter", character.transform, 0, 0, true, "CharacterCenter");
            cc.ws = ws;
            cc.menu = menu;
            cc.liveBar = liveBar;
            // This has to come after the Put above; left unset, FillBlanks would give it a
            // separate blank text instead of the HUD's lives text.
            cc.textHP = gameData.textLives;
            // All four characters share these objects and the ones below.
            cc.buttonShotSakura = buttonShotSakura;
            cc.buttonShotSakuraPanel = buttonShotSakuraPanel;
            cc.blackHolePoint = blackHolePoint;
        }

        // Skills' objects.
        var foxDetector = Add<FoxDetector>(Obj("FoxDetector", null, 1.5f, 0, true, null, SKILL));
        foxDetector.enabled = false;
        // By the names array, indexes 0, 2 and 3 are Naruto, Sasuke and Kakashi; Sakura is not
        // linked here.
        foxDetector.naruto = characters[0];
        foxDetector.sasuke = characters[2];
        foxDetector.kakashi = characters[3];
        var surikenDetector = Add<SpawnSakuraSuriken>(Obj("SurikenDetector", null, 1.5f, 0, true, null, SKILL));
        surikenDetector.enabled = false;
        surikenDetector.menu = menu;
        // At the characters' height, Katon spans x from -5.5 to 0.5 and Resengan from -5.5 to
        // -3.5. Both start inactive.
        var katon = Add<Katon>(Obj("Katon", null, CHARACTER_X + 3.5f, CHARACTER_Y, false, null, SKILL));
        Box(katon.gameObject, 6, 2, true);
        var resengan = Obj("Resengan", null, CHARACTER_X + 1.5f, CHARACTER_Y, false, null, SKILL);
        Box(resengan, 2, 2, true);
        Add<Resengan>(resengan);
        // At the same x as the black hole point.
        var blackHoleRenderer = Add<BlackHoleRenderer>(Obj("BlackHoleRenderer", null, -2.5f, 0, false));

        // The lose canvas.
        var canvasLoose = Obj("canvasLoose", null, 0, 0, false);
        var loseCanvas = Add<LoseCanvas>(canvasLoose);
        loseCanvas.menu = menu;
        // twiseCanvas starts active and the inner loseCanvas inactive, both under canvasLoose,
        // which is itself inactive.
        loseCanvas.twiseCanvas = Obj("twiseCanvas", canvasLoose.transform);
        loseCanvas.loseCanvas = Obj("loseCanvas", canvasLoose.transform, 0, 0, false);
        Put(loseCanvas, canvasLoose, "noInternetCanvas");
        Put(loseCanvas, loseCanvas.loseCanvas, "textMoney");
        // These texts go under the inner loseCanvas, so they are shown only while it is active.
        Put(gameData, loseCanvas.loseCanvas, "textScored2", "textKilled", "textRecord");
        gameData.menu = menu;
        // This is the World GameObject, not its WorldShifter component.
        gameData.worldShifter = world;
        gameData.canvasLoose = canvasLoose;
        // The whole array, in the order of the names array.
        gameData.cc = characters;
        characterStatus.menu = menu;

        // Sounds that the scripts find by tag.
        var sounds = Obj("Sounds");
        // Scream is listed twice, so two objects carry that tag, and each gets an AudioSource.
        foreach (var tag in new[] { "Scream", "Scream", "DieFromKamui", "Enemy4AttackSound", "Enemy5AttackSound", "Enemy6AttackSound",
            "Enemy7AttackSound", "Enemy8AttackSound", "SoundSurikenGoal", "SoundSurikenGoal2" })
            Obj(tag, sounds.transform, 0, 0, true, tag).AddComponent<AudioSource>();

        // The menu.
        menu.ui = ui;
        menu.ws = ws;
        // In the same order as the characters array.
        menu.goCharacters = characters.Select(c => c.gameObject).ToArray();
        menu.characterStatus = hud;
        menu.foxDetector = foxDetector;
        // Box returns the collider, so the menu holds the detector's only collider, which starts
        // disabled.
        menu.foxDetectorCollider = Box(foxDetector.gameObject, 15, 10, true);
        menu.foxDetectorCollider.enabled = false;
        menu.surikenDetector = surikenDetector;
        menu.surikenDetectorCollider = Box(surikenDetector.gameObject, 15, 10, true);
        menu.surikenDetectorCollider.enabled = false;
        menu.katon = katon;
        menu.resengan = resengan;
        menu.blackHolePoint = blackHolePoint;
        menu.blackHoleRenderer = blackHoleRenderer;
        menu.characterCube = Obj("CharacterCube", null, 0, 0, false);
        Add<CharacterCube>(menu.characterCube);
        menu.menuCanvas = Obj("menuCanvas", null, 0, 0, false);
        menu.buttonBuy = Obj("buttonBuy", menu.menuCanvas.transform);
        menu.buttonPlay = Obj("buttonPlay", menu.menuCanvas.transform);
        menu.imageCharacteristics = Obj("imageCharacteristics", menu.menuCanvas.transform);
        // Each blank goes under the object that groups it, so it shares that object's on/off
        // state.
        Put(menu, menu.buttonBuy, "textButtonBuy");
        Put(menu, menu.menuCanvas, "textName", "textMoney", "textNeedChakra1", "textNeedChakra2", "textNeedChakra3", "imagesSkills", "characterIcon");
        Put(menu, menu.imageCharacteristics, "imageAttackSlider", "imageHPSlider", "imageChakraSlider", "imageChakraRestSlider", "imageLives");
        menu.skillsCanvas = Obj("skillsCanvas", null, 0, 0, false);
        Put(menu, menu.skillsCanvas, "textSkillName", "textSkillDescription", "textButtonBuySkill", "buttonBuySkill", "imageInskillsCanvas");
        menu.ImageImproveCharacteristics = Obj("ImageImproveCharacteristics", null, 0, 0, false);
        Put(menu, menu.ImageImproveCharacteristics, "textImproving", "imageImproving");
        Put(menu, menu.gameObject, "audioMenu");
        // audioMenu exists only once the Put above has made its blank, so this call must follow
        // it.
        menu.audioMenu.Play();
        localizer.menu = menu;

        var background = Obj("Background");
        background.AddComponent<Image>();
        Add<CharacterStyle>(background);

        Add<UI_Debug>(Obj("UI_Debug"));
        Add<FPSDisplayScript>(Obj("FPS"));
        Add<Settings>(Obj("Settings"));
        Add<ControlScale>(Obj("ControlScale"));
        Add<StaticReseter>(Obj("StaticReseter"));

        // The title screen, last.
        var begin = Add<Begin>(Obj("Begin"));
        begin.menu = menu;
        // beginCanvas starts active and quitCanvas inactive.
        begin.beginCanvas = Obj("beginCanvas", begin.transform);
        begin.quitCanvas = Obj("quitCanvas", begin.transform, 0, 0, false);
        Put(begin, begin.beginCanvas, "uiComponents", "spriteCanvas");
        // Alpha 0 hides the sprite canvas at the start.
        begin.spriteCanvas.color = new Color(1, 1, 1, 0);

        // Runs after all explicit links, so only fields that are still empty get blanks.
        FillBlanks();
        // Nothing above sets imageBlood or imageBlood2, so this has to run after FillBlanks to
        // reach the blanks it made.
        foreach (var cc in characters)
            cc.imageBlood.color = cc.imageBlood2.color = new Color(1, 0, 0, 0);
    }

    // An enemy prefab: its triggers, its skills' objects, and for Enemy6/Enemy8 a suriken.
    static GameObject EnemyPrefab<T>(float detectorReach) where T : Enemy, new()
    {
        // The root is named after the type, for example "Enemy6".
        var root = Obj(typeof(T).Name);
        Engine.Prefab(root);
        var enemy = Add<T>(root);
        root.AddComponent<Animator>().enabled = false;

        // Unlike the other triggers here, TriggerForFox's box is solid. Its target is its own
        // transform.
        var fox = Add<TriggerForFox>(Obj("TriggerForFox", root.transform, 0, 0, true, null, ENEMY));
        Box(fox.gameObject, 1, 1, false);
        fox.enemy = enemy;
        fox.target = fox.transform;
        // A 1×1 trigger on ENEMY, a layer that meets SKILL and SAKURA_SURIKEN.
        var attacked = Add<AttackedTrigger>(Obj("AttackedTrigger", root.transform, 0, 0, true, null, ENEMY));
        Box(attacked.gameObject, 1, 1, true);
        attacked.enemy = enemy;
        // Centred at -reach/2 with width reach, so it covers local x from -reach to 0. With reach
        // 9 it spans -9 to 0. DETECTOR meets only CHARACTER.
        var detector = Add<DetectorTrigger>(Obj("DetectorTrigger", root.transform, -detectorReach / 2, 0, true, null, DETECTOR));
        Box(detector.gameObject, detectorReach, 1, true);
        detector.enemy = enemy;

        enemy.objectToBlackHole = Add<ObjectToBlackHole>(Obj("objectToBlackHole", root.transform));
        // Starts disabled, with its particle object inactive.
        enemy.objectToBlackHole.enabled = false;
        enemy.objectToBlackHole.currentParticleSystemGO = Obj("currentParticleSystem", root.transform, 0, 0, false);
        enemy.objectToBlackHole.currentParticleSystem = enemy.objectToBlackHole.currentParticleSystemGO.AddComponent<ParticleSystem>();
        enemy.objectToBlackHole.currentParticleSystem.burst = 20;
        enemy.objectToBlackHole.colors = new[] { new Color32(120, 40, 160, 255), new Color32(20, 20, 20, 255) };

        // Starts inactive. SAKURA_SURIKEN meets only ENEMY.
        enemy.sakuraSuriken = Add<SakuraSuriken>(Obj("sakuraSuriken", root.transform, 0, 0, false, null, SAKURA_SURIKEN));
        enemy.sakuraSuriken._rigidbody2d = Body(enemy.sakuraSuriken.gameObject, 0.0005f);
        Box(enemy.sakuraSuriken.gameObject, 0.5f, 0.5f, false);

        enemy.narutoClone = Obj("narutoClone", root.transform, 0, 0, false);
        enemy.narutoCloneAttack = Add<NarutoCloneAttack>(enemy.narutoClone);
        enemy.narutoFoxEnemyGameObject = Obj("narutoFoxEnemy", root.transform, 0, 0, false);
        enemy.narutoFoxEnemy = Add<NarutoFoxEnemy>(enemy.narutoFoxEnemyGameObject);
        enemy.sasukeSkill2CloneGameObject = Obj("sasukeSkill2Clone", root.transform, 0, 0, false);
        enemy.sasukeSkill2Clone = Add<SasukeSkill2Clone>(enemy.sasukeSkill2CloneGameObject);
        enemy.kakashiSkill1CloneGameObject = Obj("kakashiSkill1Clone", root.transform, 0, 0, false);
        enemy.kakashiSkill1Clone = Add<KakashiSkill1Clone>(enemy.kakashiSkill1CloneGameObject);

        if (enemy is Enemy6 || enemy is Enemy8)
        {
            // Placed 0.6 to the left of the enemy on SURIKEN, which meets CHARACTER and SKILL. It
            // gets a solid 0.4 box and a gravity-free body of mass 0.00012.
            var suriken = Obj("Suriken", root.transform, -0.6f, 0, false, "Suriken", SURIKEN);
            Box(suriken, 0.4f, 0.4f, false);
            Body(suriken, 0.00012f);
            // Enemy6 gets a Suriken and Enemy8 a Suriken2, each linked back to its enemy.
            if (enemy is Enemy6 enemy6)
            {
                enemy6.suriken = suriken;
                Add<Suriken>(suriken).enemy = enemy6;
            }
            else if (enemy is Enemy8 enemy8)
            {
                enemy8.suriken = suriken;
                Add<Suriken2>(suriken).enemy = enemy8;
            }
        }
        return root;
    }

    /// <summary>
    /// The layer is set at creation and the tag only when one is given. The parent is set before
    /// localPosition, so x and y are relative to it, and SetActive comes last. The defaults give an
    /// active root object at the origin on layer 0, which Build sets to meet no layer.
    /// </summary>
    static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, bool active = true, string tag = null, int layer = 0)
    {
        var go = new GameObject(name) { layer = layer };
        if (tag != null)
            go.tag = tag;
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(x, y, 0);
        go.SetActive(active);
        return go;
    }

    static T Add<T>(GameObject go) where T : Component, new() { return go.AddComponent<T>(); }

    /// <summary>
    /// Returns the collider so that a caller can keep it, as the menu does for the detectors.
    /// </summary>
    static BoxCollider2D Box(GameObject go, float width, float height, bool isTrigger)
    {
        var box = go.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = isTrigger;
        return box;
    }

    // A body that flies by the force given to it once (no gravity); its mass sets the speed.
    static Rigidbody2D Body(GameObject go, float mass)
    {
        var body = go.AddComponent<Rigidbody2D>();
        body.gravityScale = 0;
        body.mass = mass;
        return body;
    }

    /// <summary>
    /// Only public instance fields are taken, without those declared in GameObject's assembly or
    /// marked HideInInspector. Non-public fields are never filled.
    /// </summary>
    static FieldInfo[] Fields(Component c)
    {
        return c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)
            .Where(f => f.DeclaringType.Assembly != typeof(GameObject).Assembly && f.GetCustomAttribute<HideInInspector>() == null).ToArray();
    }

    // Makes the blanks of the named fields as children of the given object.
    static void Put(Component c, GameObject under, params string[] fields)
    {
        // A name that matches no field does nothing, and Fill leaves any field that is already set
        // as it is.
        foreach (var field in Fields(c).Where(f => fields.Contains(f.Name)))
            Fill(field, c, under);
    }

    // Every field still unset gets a blank placeholder named after it, as a child of its object;
    // a field of one of the game's scripts is a link that the scripts set themselves (or none).
    static void FillBlanks()
    {
        // Count is read again on every pass, so components appended while looping are visited too
        // and get their fields filled.
        for (int i = 0; i < Engine.allComponents.Count; i++)
        {
            var c = Engine.allComponents[i];
            // Only MonoBehaviours from outside GameObject's assembly are filled.
            if (c is MonoBehaviour && c.GetType().Assembly != typeof(GameObject).Assembly)
                foreach (var field in Fields(c))
                    Fill(field, c, c.gameObject);
        }
    }

    static void Fill(FieldInfo field, Component c, GameObject under)
    {
        // For an array field, the element type decides.
        var type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
        // A field typed by a class from this host's assembly or Menu's assembly, or an array of
        // one, is a link and stays as it is.
        if (type.Assembly == typeof(Scene).Assembly || type.Assembly == typeof(Menu).Assembly)
            return;
        var value = field.GetValue(c);
        // A value that is already set is kept. A UnityEngine.Object that tests false counts as
        // unset.
        if (value != null && !(value is UnityEngine.Object o && !o))
            return;
        // An array of UnityEngine.Object gets four blanks named after the field with an index: a
        // field x gets "x[0]" to "x[3]". Other arrays and non-Object fields stay as they are.
        if (field.FieldType.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType.GetElementType()))
        {
            var array = Array.CreateInstance(field.FieldType.GetElementType(), 4);
            for (int i = 0; i < 4; i++)
                array.SetValue(Blank(field.FieldType.GetElementType(), field.Name + "[" + i + "]", under), i);
            field.SetValue(c, array);
        }
        else if (typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
            field.SetValue(c, Blank(field.FieldType, field.Name, under));
    }

    static object Blank(Type type, string name, GameObject under)
    {
        // A Sprite is made directly, with no GameObject.
        if (type == typeof(Sprite))
            return new Sprite(name);
        // A GameObject blank starts inactive; any other blank is a component on an active child
        // named after the field.
        var go = Obj(name, under.transform, 0, 0, type != typeof(GameObject));
        if (type == typeof(GameObject))
            return go;
        if (type == typeof(Transform))
            return go.transform;
        // A field typed Collider2D gets a BoxCollider2D.
        if (type == typeof(Collider2D))
            type = typeof(BoxCollider2D);
        // AddComponent<T> is called by reflection, since the type is known only at run time.
        var component = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
        // Blank colliders start disabled and blank bodies get gravity scale 0.
        if (component is Collider2D collider)
            collider.enabled = false;
        if (component is Rigidbody2D body)
            body.gravityScale = 0;
        return component;
    }
}
