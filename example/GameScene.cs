/*
 * Builds the game's whole scene in code, wires its objects to each other, and starts it. Load
 * resets the engine, then build creates the camera, player, platforms, level generator, game
 * manager, flow and audio, and fills in the fields that link them. Engine.Start then sends Awake,
 * and two frames follow. In the first frame the Start methods run, where VeltenixFlow subscribes
 * to GameManager's events and starts a coroutine that waits one frame. In the second frame that
 * coroutine resumes and calls replay, which is the first reset. The public fields are what Program
 * reads to drive input and print the state.
 */
using System;
using SmartLocalization.Editor;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene the engine would load, built in code from the game's classes. Sprites and clips are
/// named blank placeholders.
/// </summary>
public class GameScene
{
    /// <summary>
    /// The names of the clips given to Audio. Audio.playName plays every clip whose name equals the
    /// one asked for, so a name missing from this list plays nothing.
    /// </summary>
    public static readonly string[] sounds = { "character_jump", "character_score", "character_break_highscore", "character_death", "character_revive", "coin_grab" };

    public Camera camera;
    public Player player;
    /// <summary>
    /// Sized by LevelGenerator.maxPlatforms. build fills every slot with its own platform, and
    /// LevelGenerator is given this same array rather than a copy.
    /// </summary>
    public GameObject[] platforms = new GameObject[LevelGenerator.maxPlatforms];
    public GameManager gameManager;
    public VeltenixFlow flow;
    public Text hint;

    /// <summary>
    /// A new scene, started, with the flow's first reset done.
    /// </summary>
    public static GameScene Load()
    {
        // The engine's lists are static. Without this reset, objects, coroutines and contacts from
        // an earlier Load would stay and keep receiving frames. It must come before build.
        Engine.Reset();
        GameScene scene = new GameScene();
        scene.build();
        // This only sends Awake, so everything build assigned is in place first.
        // VeltenixFlowImplementation.Awake creates the events there, and VeltenixFlow.Start
        // subscribes to them later.
        Engine.Start();
        // Frame 0 runs every Start. VeltenixFlow's coroutine yields null at frame 0 and cannot
        // resume in the same frame.
        Engine.Frame();
        // Frame 1 resumes the coroutine, and its replay resets the game with the current
        // character.
        Engine.Frame();
        return scene;
    }

    void build()
    {
        VeltenixFlowConfiguration configuration = ScriptableObject.CreateInstance<VeltenixFlowConfiguration>();
        configuration.storeTarget = VeltenixFlowConfiguration.StoreTarget.FRENCH_PREMIUM;
        // Medal thresholds, which the configuration's header describes as platform numbers: bronze
        // at 5, silver at 6, gold at 7. The defaults are 10, 25 and 50.
        configuration.scoreForBronze = 5;
        configuration.scoreForSilver = 6;
        configuration.scoreForGold = 7;

        MonsterCharacter character = ScriptableObject.CreateInstance<MonsterCharacter>();
        character.idleSprite = sprite("idle");
        character.jumpSprite = sprite("jump");
        character.fallSprite = sprite("fall");
        character.deadSprite = sprite("dead");
        // Engine.Prefab marks the object and its children as out of the scene, so this collider is
        // only a template. A null parent leaves it at the root.
        character.collider = Engine.Prefab(box("CharacterCollider", null, Vector3.zero, new Vector3(0.6f, 0.6f, 1), false).gameObject);
        character.particleSystem = Engine.Prefab(new GameObject("JumpParticles"));
        character.particleSystem.AddComponent<ParticleSystem>();
        // The jump particles sit 0.3 units below the character's origin.
        character.particleSystem.transform.localPosition = new Vector3(0, -0.3f, 0);

        GameObject cameraObject = new GameObject("Main Camera");
        camera = cameraObject.AddComponent<Camera>();
        CameraFollow follow = cameraObject.AddComponent<CameraFollow>();
        follow.followOneDirection = true;
        follow.followDirection = CameraFollow.FollowDirection.UP;
        follow.smoothTimeY = 0.3f;
        cameraObject.AddComponent<Shake>();
        // Just below the 10 units high view, so falling off kills.
        box("DeathZone", cameraObject, new Vector3(0, -6, 10), new Vector3(20, 1, 4), false).tag = "DeathTrigger";

        GameObject playerObject = new GameObject("Player") { tag = "Player" };
        playerObject.transform.position = new Vector3(0, -0.5f, -1);
        // Kinematic, so Engine's physics step never applies gravity to the player. Only the Player
        // code moves it.
        playerObject.AddComponent<Rigidbody>().isKinematic = true;
        playerObject.AddComponent<SpriteRenderer>();
        // The collider is on a child object. Engine.sendContact therefore delivers contacts both
        // to the child and to the object holding the Rigidbody, which is where Player lives.
        box("PlayerCollider", playerObject, Vector3.zero, new Vector3(0.6f, 0.6f, 1), false);
        player = playerObject.AddComponent<Player>();
        player.mainCamera = camera;
        player.forceAmount = 7.5f;

        for (int i = 0; i < platforms.Length; i++)
        {
            // Names run from "Platform 1" to "Platform N", with N equal to maxPlatforms.
            platforms[i] = platform("Platform " + (i + 1));
        }
        LevelGenerator levelGenerator = new GameObject("LevelGenerator").AddComponent<LevelGenerator>();
        levelGenerator.platforms = platforms;
        levelGenerator.coinProbability = 0.5f;
        levelGenerator._configuration = configuration;

        GameObject hintObject = new GameObject("Hint");
        hint = hintObject.AddComponent<Text>();
        hintObject.AddComponent<LocalizedText>().localizedKey = "HINT";
        gameManager = new GameObject("GameManager").AddComponent<GameManager>();
        gameManager.hintUI = hintObject;
        gameManager.gameCamera = camera;
        gameManager.levelGenerator = levelGenerator;

        GameObject flowObject = new GameObject("VeltenixFlow");
        flow = flowObject.AddComponent<VeltenixFlow>();
        flow.configuration = configuration;
        // GameManager is the implementation. The flow calls its play, reset, revive and
        // switchSound methods, and listens to its four events.
        flow.implementation = gameManager;
        // There is only one character. currentCharacter defaults to 0, so getCurrentCharacter
        // returns it, and any other index would throw.
        flow.characters = new Character[] { character };
        // Its Awake sets SaveGameSystem.instance, which VeltenixFlow.finish and Program.print both
        // read.
        flowObject.AddComponent<SaveGameSystem>();
        Audio audio = flowObject.AddComponent<Audio>();
        audio.source = flowObject.AddComponent<AudioSource>();
        audio.clips = Array.ConvertAll(sounds, s => new AudioClip { name = s });

        new GameObject("TestGUI").AddComponent<TestGUI>();
    }

    /// <summary>
    /// Builds one platform: deadly blocks above and below a gap, a score trigger in the gap, a
    /// coin, a score burst, a medal and a high-score label. The blocks are 1 unit high, centred at
    /// +2.5 and -2.5, so the open gap runs from -2 to 2, which is 4 units.
    /// </summary>
    GameObject platform(string name)
    {
        GameObject root = new GameObject(name);
        BlockPlacer placer = root.AddComponent<BlockPlacer>();
        TileChanger tiles = root.AddComponent<TileChanger>();
        root.AddComponent<Animator>();
        placer.TopBlock = block("TopBlock", root, 2.5f);
        placer.BottomBlock = block("BottomBlock", root, -2.5f);
        // The tiles are listed top block first, then bottom block.
        tiles.placedTiles = new[] { placer.TopBlock.GetComponent<SpriteRenderer>(), placer.BottomBlock.GetComponent<SpriteRenderer>() };
        TileChanger.TileColors[] colors = (TileChanger.TileColors[])Enum.GetValues(typeof(TileChanger.TileColors));
        // One ColorTiles entry for each TileColors value, each holding a single sprite named after
        // its colour.
        tiles.tiles = Array.ConvertAll(colors, c => new TileChanger.ColorTiles { color = c, colorTiles = new[] { sprite(c + " tile") } });

        // A trigger 10 units wide and 0.5 units high across the middle of the gap, so passing
        // through the gap enters it.
        placer.ScoreTrigger = box("ScoreTrigger", root, Vector3.zero, new Vector3(10, 0.5f, 4), true).gameObject;
        placer.ScoreTrigger.tag = "ScoreTrigger";

        // The coin is a trigger placed 1 unit above the platform's centre, inside the gap.
        BoxCollider coinBox = box("Coin", root, new Vector3(0, 1, 0), new Vector3(0.5f, 0.5f, 4), true);
        placer.Coin = coinBox.gameObject;
        placer.Coin.tag = "Coin";
        // The coin gets a body of its own. Because it is kinematic, the physics step never moves
        // it.
        placer.Coin.AddComponent<Rigidbody>().isKinematic = true;
        CoinDisableSelf coin = placer.Coin.AddComponent<CoinDisableSelf>();
        coin._CL = coinBox;
        coin._SR = placer.Coin.AddComponent<SpriteRenderer>();
        coin._SR.sprite = sprite("coin");
        coin._PS = placer.Coin.AddComponent<ParticleSystem>();

        GameObject burstObject = new GameObject("ScoreBurst");
        burstObject.transform.parent = root.transform;
        ScoreBurst burst = burstObject.AddComponent<ScoreBurst>();
        burst.TextBurst = new GameObject("TextBurst");
        burst.TextBurst.transform.parent = burstObject.transform;
        burst.textBurstAnimator = burst.TextBurst.AddComponent<Animator>();
        burst.scoreLabels = new[] { label("ScoreLabel", burst.TextBurst), label("ScoreShadow", burst.TextBurst) };
        // One prefab star burst for each colour. For an enum value c, the colour is (c/6, 1 - c/6,
        // 0.5); for example, value 3 gives (0.5, 0.5, 0.5).
        burst.starBursts = Array.ConvertAll(colors, c => new ScoreBurst.StarBurst
        {
            particleSystem = Engine.Prefab(new GameObject(c + " stars")),
            color = c,
            RGBcolor = new Color((int)c / 6f, 1 - (int)c / 6f, 0.5f)
        });
        foreach (ScoreBurst.StarBurst stars in burst.starBursts)
        {
            stars.particleSystem.AddComponent<ParticleSystem>();
        }

        GameObject medalObject = new GameObject("Medal");
        medalObject.transform.parent = root.transform;
        ShowMedal medal = medalObject.AddComponent<ShowMedal>();
        medal._SR = medalObject.AddComponent<SpriteRenderer>();
        medal.bronzeMedal = sprite("bronze");
        medal.silverMedal = sprite("silver");
        medal.goldMedal = sprite("gold");
        placer.highScoreText = label("HighScoreLabel", root);
        return root;
    }

    /// <summary>
    /// A deadly block: a solid 1 by 1 by 4 collider tagged DeathTrigger, with a renderer for its
    /// tile. y is its offset from the platform's centre.
    /// </summary>
    static GameObject block(string name, GameObject parent, float y)
    {
        BoxCollider collider = box(name, parent, new Vector3(0, y, 0), new Vector3(1, 1, 4), false);
        collider.tag = "DeathTrigger";
        collider.gameObject.AddComponent<SpriteRenderer>();
        return collider.gameObject;
    }

    static BoxCollider box(string name, GameObject parent, Vector3 localPosition, Vector3 size, bool isTrigger)
    {
        GameObject gameObject = new GameObject(name);
        // A null parent leaves the object at the root. The position is set after parenting, so it
        // is relative to the parent.
        gameObject.transform.parent = parent?.transform;
        gameObject.transform.localPosition = localPosition;
        BoxCollider collider = gameObject.AddComponent<BoxCollider>();
        collider.size = size;
        collider.isTrigger = isTrigger;
        return collider;
    }

    /// <summary>
    /// Unlike box, this needs a parent that is not null, because parent.transform is read without a
    /// check.
    /// </summary>
    static UILabel label(string name, GameObject parent)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.parent = parent.transform;
        return gameObject.AddComponent<UILabel>();
    }

    static Sprite sprite(string name)
    {
        return new Sprite { name = name };
    }
}
