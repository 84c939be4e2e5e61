/*
 * The start. With no engine here, this plays the engine player's part and no more: it builds the
 * boot objects as the boot scene would, runs frames, and passes typed commands from standard input,
 * one a line:
 *   click NAME      clicks the active button of that name
 *   key Escape      presses the back key
 *   wait SECONDS    runs frames for that long
 * After each command it prints the screen on top of the navigation stack. What the stand-ins report
 * (sounds, ads, opened addresses, quitting) shows as it happens. It ends at the end of its input or
 * when the game quits.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        BuildBootScene();
        // Two frames: the first starts the navigation, which opens the launch screen; the second
        // starts that screen.
        Player.Run(2 * Player.FrameTime);
        ShowScreen();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            if (words.Length == 2 && words[0] == "click")
            {
                GameObject button = GameObject.Find(words[1]);
                if (button == null || !ExecuteEvents.Execute(button, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler))
                {
                    Console.WriteLine("no active button " + words[1]);
                }
                Player.Frame(Player.FrameTime);
            }
            else if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out KeyCode key))
            {
                Player.PressKey(key);
                Player.Frame(Player.FrameTime);
            }
            else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            {
                Player.Run(seconds);
            }
            else
            {
                Console.WriteLine("commands: click NAME, key Escape, wait SECONDS");
                continue;
            }
            if (!quit)
            {
                ShowScreen();
            }
        }
    }

    static void ShowScreen()
    {
        Console.WriteLine("screen: " + NavigationManager.instance.navigationStack.Peek());
    }

    static void BuildBootScene()
    {
        var camera = new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 0, -10);
        new GameObject("EventSystem", typeof(EventSystem));

        var sound = new GameObject("SoundManager", typeof(AudioSource)).AddComponent<SoundManager>();
        sound.backgroundLoop = Child("backgroundLoop", sound.gameObject, typeof(AudioSource)).GetComponent<AudioSource>();
        foreach (FieldInfo field in typeof(SoundManager).GetFields())
        {
            if (field.FieldType == typeof(AudioClip))
            {
                field.SetValue(sound, AudioClip.Create(field.Name, 1, 1, 44100, false));
            }
        }

        var intro = new GameObject("startScene", typeof(RectTransform));
        var start = intro.AddComponent<StartScene>();
        start.startScene = intro;
        start.character = Child("character", intro);
        start.text = Child("text", intro);
        start.characterEndPoint = (RectTransform)Child("characterEndPoint", intro).transform;
        start.textEndPoint = (RectTransform)Child("textEndPoint", intro).transform;
        start.character.transform.position = new Vector3(-6, -1, 0);
        start.text.transform.position = new Vector3(6, 2, 0);
        start.textEndPoint.position = new Vector3(0, 2, 0);

        var navigation = new GameObject("NavigationManager").AddComponent<NavigationManager>();
        navigation.launchScene = GameScene.MAINMENU;
        navigation.MainMenu = Prefab("MainMenu");
        var menu = navigation.MainMenu.AddComponent<MainMenuManager>();
        menu.particlePrefab = new GameObject("particle");
        foreach (string name in new[] { "playButton", "rateusButton", "moreAppButton" })
        {
            Child(name, navigation.MainMenu, typeof(Button)).GetComponent<Button>().onClick.AddListener(menu.onGUI);
        }
        // This commit has no script for character selection: a blank screen stands in for it.
        navigation.CharacterSelection = Prefab("CharacterSelection");
    }

    // A prefab is kept switched off, so that only its copies run.
    static GameObject Prefab(string name)
    {
        var prefab = new GameObject(name, typeof(RectTransform), typeof(Canvas));
        prefab.SetActive(false);
        return prefab;
    }

    static GameObject Child(string name, GameObject parent, params Type[] components)
    {
        var child = new GameObject(name, components.Prepend(typeof(RectTransform)).ToArray());
        child.transform.parent = parent.transform;
        return child;
    }
}
