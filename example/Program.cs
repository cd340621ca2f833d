// The engine's part for the scripts in src/: Level.Build makes their two scenes in code, and each
// typed line runs one frame with the keys it names held.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static Level;

// LoadScene clears every object and then calls this loader, so each load runs Build on an empty
// scene.
SceneManager.sceneLoader = Build;
SceneManager.LoadScene(0);
// The loop ends when input runs out or when Application.Quit has set hasQuit.
for (string line; !Application.hasQuit && (line = Console.ReadLine()) != null;)
{
    // menu is true only while the main menu object is still in the scene, so these words work only
    // on the menu screen. The same line still runs as a frame below.
    if (menu && line == "play")
        menu.PlayGame();
    if (menu && line == "exit")
        menu.ExitGame();
    // Each space-separated word is held as a key for this frame only. An empty line holds no named
    // key, so it only advances time.
    Engine.Frame(line.Split());
    // Report reads the level fields, and Build fills those only for the level scene.
    Console.WriteLine(menu ? "main menu: play or exit" : Report());
}

public static class Level
{
    public static MainMenu menu;
    public static GameObject player, camera, pit, eagle, frog, opossum, zone;
    public static Text cherries, gems, timer, victory, levelControl;
    public static GemAndCherryPicker picker;

    public static void Build(int scene)
    {
        // Each frame then stands for 0.1 s, so a speed of 10 moves 1 unit per frame.
        Time.deltaTime = 0.1f;
        // Scene 0 holds only the menu. Any other index builds the level.
        menu = scene == 0 ? new GameObject().AddComponent<MainMenu>() : null;
        if (menu)
            return;
        // This is a solid floor 102 wide, centred at 49.5, running from x -1.5 to 100.5 with its
        // top at y 0.5. The 1-high bodies at y 1 rest on it, because the overlap test is strict
        // and touching edges don't count.
        Make(49.5f, 0, 102, 1, false);
        // Width 0 leaves the spawn point without a collider, so nothing ever hits it.
        Make(0, 1, 0).tag = "SpawnPoint";
        // The player's box is solid. The engine's physics step needs every Rigidbody2D to also
        // have a BoxCollider2D.
        player = Make(0, 1, 1, 1, false);
        player.tag = "Player";
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<Animator>();
        player.AddComponent<AudioSource>();
        Player runner = player.AddComponent<Player>();
        runner.speed = 10;
        runner.jump = 7;
        picker = player.AddComponent<GemAndCherryPicker>();
        picker.cherryCounter = cherries = Label();
        picker.gemCounter = gems = Label();
        CameraFollow2D follow = (camera = new GameObject()).AddComponent<CameraFollow2D>();
        // These fields are non-public, so they are set by reflection. A misspelt name would make
        // GetField return null and throw here.
        foreach (var (field, value) in new (string, object)[] { ("playerTag", ""), ("movingSpeed", 5f) })
            follow.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(follow, value);
        (timer = Label()).gameObject.AddComponent<TimerScript>();
        new GameObject().AddComponent<LevelControl>();
        (pit = Make(-6, -3, 8, 6)).AddComponent<DeathZone>();
        // This makes 42 pickups one unit apart: x 2 to 17 are 16 cherries, and x 18 to 43 are 26
        // gems.
        for (int x = 2; x < 44; x++)
            Make(x).tag = x < 18 ? "Cherry" : "Gem";
        (eagle = Make(50)).AddComponent<EnemyEagle>();
        (frog = Make(65)).AddComponent<EnemyFrog>();
        (opossum = Make(80)).AddComponent<SpriteRenderer>();
        AreaPatrol patrol = opossum.AddComponent<AreaPatrol>();
        patrol.speed = 2;
        // The patrol ends sit 2 units either side of the opossum and have no colliders.
        patrol.transforms = new[] { Make(78, 1, 0).transform, Make(82, 1, 0).transform };
        opossum.AddComponent<EnemyOpossum>();
        // The victory zone is a trigger 1 wide and 6 high at x 95. It is given the labels, timer
        // and picker it reads.
        VictoryZone end = (zone = Make(95, 1, 1, 6)).AddComponent<VictoryZone>();
        end.victoryText = victory = Label();
        end.levelControlText = levelControl = Label();
        end.timerScript = timer.GetComponent<TimerScript>();
        end.gemAndCherryPicker = picker;
    }

    // An object at (x, y) with a width by height box collider, or none where width is 0.
    static GameObject Make(float x, float y = 1, float width = 1, float height = 1, bool trigger = true)
    {
        GameObject thing = new GameObject();
        thing.transform.position = new Vector3(x, y, 0);
        // An object without a collider is never found by overlap tests and never gets trigger
        // messages.
        if (width > 0)
        {
            BoxCollider2D box = thing.AddComponent<BoxCollider2D>();
            box.size = new Vector2(width, height);
            box.isTrigger = trigger;
        }
        return thing;
    }

    static Text Label() => new GameObject().AddComponent<Text>();

    public static string Report()
    {
        Vector3 at = player.transform.position;
        string where = player.activeSelf ? $"player at {at.x:0.#}, {at.y:0.##}" : "player gone";
        // levelControl.text is null until a script sets it, hence the ?.; a null in the
        // interpolation prints as nothing.
        return $"{where}; cherries {cherries.text}; gems {gems.text}; time {timer.text}; {victory.text} {levelControl.text?.Replace('\n', ' ')}";
    }
}
