/*
 * Drives the game from standard input. An optional first argument seeds Random so that a run can
 * be repeated. After loading, each non-empty line is one command (a tap, a key, waiting, a flow
 * button, sound or language). After each command the state is printed: one line for the player,
 * score and hint, then one line per platform. An unknown command is echoed back, and no state is
 * printed after it.
 */
using System;
using System.Globalization;
using System.Linq;
using SmartLocalization;
using UnityEngine;

/// <summary>
/// The start: does the engine's part. Loads the scene, reads typed input a line at a time and
/// prints what the screen would show.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length > 0)
        {
            // The seed must be an integer; int.Parse throws on anything else.
            UnityEngine.Random.InitState(int.Parse(args[0]));
        }
        GameScene scene = GameScene.Load();
        print(scene);
        string line;
        // The loop stops when the game requests quit or when input ends, which is when ReadLine
        // returns null.
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            switch (words[0])
            {
                case "tap":
                    // Coordinates default to the screen's centre. For example, "tap" alone taps
                    // (width/2, height/2), and "tap 10" taps (10, height/2).
                    Engine.Tap(number(words, 1, Screen.width / 2), number(words, 2, Screen.height / 2));
                    break;
                case "escape":
                    Engine.Press(KeyCode.Escape);
                    break;
                case "wait":
                    // Defaults to 1 second. Engine.Run rounds seconds / deltaTime to a whole
                    // number of frames.
                    Engine.Run(number(words, 1, 1));
                    break;
                case "play":
                    scene.flow.play();
                    break;
                case "replay":
                    scene.flow.replay();
                    break;
                case "revive":
                    scene.flow.revive();
                    break;
                // "sound" with any argument other than on or off falls through to the default case
                // and is reported as unknown.
                case "sound" when words.Length == 2 && (words[1] == "on" || words[1] == "off"):
                    scene.flow.switchSound(words[1] == "on");
                    break;
                case "lang" when words.Length == 2:
                    LanguageManager.Instance.ChangeLanguage(words[1]);
                    break;
                default:
                    Console.WriteLine("unknown: " + line);
                    // continue skips the print below, so an unknown line changes nothing and shows
                    // nothing more.
                    continue;
            }
            print(scene);
        }
    }

    static float number(string[] words, int index, float otherwise)
    {
        // Uses the invariant culture, so "0.5" parses the same under every locale. A word that is
        // not a number throws FormatException.
        return words.Length > index ? float.Parse(words[index], CultureInfo.InvariantCulture) : otherwise;
    }

    static void print(GameScene scene)
    {
        Transform player = scene.player.transform;
        SaveGameSystem save = SaveGameSystem.instance;
        Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
            "t={0:F2}s player ({1:F2}, {2:F2}) {3} | score {4} coins {5} best {6} today {7} | hint {8}",
            Time.time, player.position.x, player.position.y, scene.player.GetComponent<SpriteRenderer>().sprite,
            scene.flow.getScore(), scene.flow.getCoins(), save.getHighScore(), save.getDailyHighScore(),
            scene.gameManager.hintUI.activeSelf ? "\"" + scene.hint.text + "\"" : "hidden"));
        // Platforms are printed bottom to top by height, not in array order.
        foreach (GameObject platform in scene.platforms.OrderBy(p => p.transform.position.y))
        {
            BlockPlacer placer = platform.GetComponent<BlockPlacer>();
            // The medal shows as "none" when the renderer has no sprite. The coin is listed only
            // while it is active and its renderer is enabled.
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
                "  platform {0} y {1:F1} label \"{2}\" medal {3}{4}",
                placer.platformNum, platform.transform.position.y, placer.highScoreText.text,
                platform.GetComponentInChildren<ShowMedal>()._SR.sprite?.name ?? "none", placer.Coin.activeSelf && placer.Coin.GetComponent<SpriteRenderer>().enabled ? " coin" : ""));
        }
    }
}
