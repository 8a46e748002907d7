// The start: builds the scenes as Unity's scene data would and runs a frame a line of input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Maps the word typed after "press" to a button handler of the scene built last; Build clears
    /// it, so only the current scene's buttons can be pressed and any other name falls to
    /// "unknown".
    /// </summary>
    static Dictionary<string, Action> buttons = new();
    /// <summary>
    /// Set by Build for State to read; after a scene change the fields of the other scene still
    /// hold objects that are no longer in the scene list.
    /// </summary>
    static GameObject cylinder, meme, ship, pauseMenu, pausePanel;

    public static void Main()
    {
        Begin();
        // Stops at the end of input or once a frame has called Application.Quit.
        for (string line; !Application.quit && (line = Console.ReadLine()) != null;)
        {
            Console.WriteLine(Step(line));
        }
    }

    public static void Begin()
    {
        // Invariant culture makes float parsing and the state's numbers use a dot, so "0.5" parses
        // and "4.07" prints the same on any machine.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        Application.quit = false;
        // Build must be registered first: LoadScene only records the name, and Host.Load then
        // clears the scene list, calls Build and sends Start to the new scene's active objects.
        SceneManager.build = Build;
        SceneManager.LoadScene("Start Menu");
        Host.Load();
    }

    public static string Step(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float x = 0f, y = 0f, wheel = 0f;
        Action press = null;
        // The key joins the first word and the word count, so "click 1440 540" gives "click3"; a
        // wrong count or a number that does not parse fails the case and no frame runs.
        switch (words.Length == 0 ? "" : words[0] + words.Length)
        {
            case "":
                break;
            case "escape1":
                Input.keyDown = KeyCode.Escape;
                break;
            case "click3" when float.TryParse(words[1], out x) && float.TryParse(words[2], out y):
                Input.mouseDown = true;
                break;
            case "scroll4" when float.TryParse(words[1], out wheel) && float.TryParse(words[2], out x) && float.TryParse(words[3], out y):
                Input.scroll = wheel;
                break;
            case "press2" when buttons.TryGetValue(words[1], out press):
                break;
            default:
                return "unknown: " + line;
        }
        // The cursor is set on every line, to (0, 0) when the input gave no position.
        Input.mousePosition = new Vector3(x, y, 0f);
        // The button handler runs before the frame's Update calls, and any scene it loads is built
        // only at that frame's end.
        press?.Invoke();
        Host.Frame();
        // Quit is checked after the frame, so a quit pressed this line reports "quit" instead of a
        // state.
        return Application.quit ? "quit" : State();
    }

    static string Shown(GameObject obj) => obj.activeInHierarchy ? "shown" : "hidden";

    static string State()
    {
        if (SceneManager.GetActiveScene().name == "Start Menu")
        {
            return $"Start Menu | time {Time.timeScale:0.00} | cylinder {cylinder.transform.angle:0.00} | meme {Shown(meme)}";
        }
        Vector3 s = ship.transform.position, c = Camera.main.transform.position;
        // Object.Destroy removes the ship from the scene list, so Contains tells whether it is
        // gone; its transform can still be read.
        string shipState = GameObject.scene.Contains(ship) ? $"({s.x:0.00}, {s.y:0.00}) {ship.transform.angle:0.00}" : "destroyed";
        return $"Map | time {Time.timeScale:0.00} | ship {shipState} | camera ({c.x:0.00}, {c.y:0.00}) size {Camera.main.orthographicSize:0.00} | menu {Shown(pauseMenu)} | panel {Shown(pausePanel)}";
    }

    static void Build(string scene)
    {
        buttons.Clear();
        if (scene == "Start Menu")
        {
            cylinder = new GameObject("Cylinder");
            cylinder.AddComponent<rotateCylinder>().obj = cylinder;
            GameObject canvas = new GameObject("Canvas");
            buttons["play"] = new GameObject("Play", canvas).AddComponent<openGame>().OpenGame;
            buttons["quit"] = new GameObject("Quit", canvas).AddComponent<ExitGame>().Quit;
            ShowMemeOnClick memeButton = new GameObject("Meme Button", canvas).AddComponent<ShowMemeOnClick>();
            buttons["meme"] = memeButton.ButtonClicked;
            memeButton.Meme = meme = new GameObject("Meme", canvas);
            meme.SetActive(false);
            return;
        }
        GameObject camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0f, 0f, -10f);
        Camera.main = camera.AddComponent<Camera>();
        Camera.main.orthographicSize = 5f;
        // The view at size 5 is about 17.8 by 10, the background 19 by 11, the borders inside its edges.
        SpriteRenderer background = new GameObject("Background").AddComponent<SpriteRenderer>();
        background.size = new Vector3(19f, 11f, 0f);
        camera.AddComponent<scaleGame>().background = background;
        ship = new GameObject("Ship", null, "ship");
        ship.AddComponent<Collider2D>().size = new Vector3(1f, 1f, 0f);
        ship.AddComponent<moveShipOnClick>();
        ship.AddComponent<rotateShip>().ship = ship;
        // Borders sit at x ±9 and y ±5; for example the one at (9, 0) has a box 1 by 11 spanning x
        // 8.5 to 9.5, so the 1 by 1 ship touches it once its x passes 7.5.
        foreach ((float x, float y) in new[] { (9f, 0f), (-9f, 0f), (0f, 5f), (0f, -5f) })
        {
            GameObject border = new GameObject("Border");
            border.transform.position = new Vector3(x, y, 0f);
            Collider2D box = border.AddComponent<Collider2D>();
            box.size = x == 0f ? new Vector3(19f, 1f, 0f) : new Vector3(1f, 11f, 0f);
            // The host reports a touch only if one of the pair is a trigger, and the ship's box is
            // not one.
            box.isTrigger = true;
            border.AddComponent<borderController>();
        }
        GameObject canvasMap = new GameObject("Canvas");
        Menu.PauseMenu menu = canvasMap.AddComponent<Menu.PauseMenu>();
        menu.pauseMenu = pauseMenu = new GameObject("Pause Menu", canvasMap);
        buttons["menu"] = menu.returnToMainMenu;
        pausePanel = new GameObject("Pause Panel", canvasMap);
        // The panel goes into a private field of the new exitGame by reflection; SetValue's target
        // is the component that AddComponent returns.
        typeof(exitGame).GetField("pausePanel", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(canvasMap.AddComponent<exitGame>(), pausePanel);
    }
}
