/*
 * Builds objects in code as the game's scenes would and drives them through the engine stand-in's
 * player: frames, clicks through the event system, and what the stand-ins write to the console.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test class inherits a fresh world: the constructor unloads the player and clears saved
/// prefs, and the log captures everything written to the console until Dispose.
/// </summary>
public abstract class GameTest : IDisposable
{
    private readonly StringWriter output = new StringWriter();
    /// <summary>
    /// The real console writer is kept so Dispose can restore it once the test ends.
    /// </summary>
    private readonly TextWriter console = Console.Out;
    protected NavigationManager navigation;

    protected GameTest()
    {
        Player.Unload();
        PlayerPrefs.DeleteAll();
        // Test parallelization is disabled for the assembly, so two tests never swap Console.Out
        // at the same time.
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    protected string Log
    {
        get { return output.ToString(); }
    }

    protected static GameScene Top
    {
        // The navigation stack holds boxed scenes, so the top entry is cast back to GameScene.
        get { return (GameScene)NavigationManager.instance.navigationStack.Peek(); }
    }

    protected static GameObject Obj(string name, GameObject parent = null, params Type[] components)
    {
        // Every object gets a RectTransform first, which is why callers can cast transform to
        // RectTransform.
        var created = new GameObject(name, components.Prepend(typeof(RectTransform)).ToArray());
        if (parent != null)
        {
            created.transform.parent = parent.transform;
        }
        return created;
    }

    protected static (float, float, float) Xyz(GameObject target)
    {
        Vector3 p = target.transform.position;
        return (p.x, p.y, p.z);
    }

    protected static void Frame()
    {
        // One frame of FrameTime. Tests often run 2 - FrameTime and then call Frame, so a timer is
        // checked one frame before and exactly at 2 s.
        Player.Frame(Player.FrameTime);
    }

    protected static bool Click(string name)
    {
        GameObject target = GameObject.Find(name);
        // Find returns active objects only. The result is false when nothing by that name is
        // active or when no enabled click handler takes the event.
        return target != null && ExecuteEvents.Execute(target, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
    }

    protected static GameObject Field(object script, string name)
    {
        // GetField returns null for an unknown name, so a misspelt field fails with an exception
        // here rather than an assert.
        return (GameObject)script.GetType().GetField(name).GetValue(script);
    }

    protected static void Buttons(GameObject parent, UnityAction handler, params string[] names)
    {
        foreach (string name in names)
        {
            // Only direct children are searched. An existing Button is reused, so a Button
            // disabled earlier stays disabled while still gaining the listener.
            GameObject button = ChildNamed(parent, name) ?? Obj(name, parent);
            (button.GetComponent<Button>() ?? button.AddComponent<Button>()).onClick.AddListener(handler);
        }
    }

    private static GameObject ChildNamed(GameObject parent, string name)
    {
        foreach (Transform child in parent.transform)
        {
            if (child.gameObject.name == name)
            {
                return child.gameObject;
            }
        }
        return null;
    }

    protected static SoundManager Sound()
    {
        // The manager gets a looping source and a one-sample clip, named after its field, for
        // every AudioClip field.
        var sound = Obj("SoundManager", null, typeof(AudioSource)).AddComponent<SoundManager>();
        sound.backgroundLoop = Obj("backgroundLoop", sound.gameObject, typeof(AudioSource)).GetComponent<AudioSource>();
        foreach (FieldInfo clip in typeof(SoundManager).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
        {
            clip.SetValue(sound, AudioClip.Create(clip.Name, 1, 1, 1, false));
        }
        return sound;
    }

    /// <summary>The boot objects, with a blank screen prefab for each of the navigation's fields.</summary>
    protected void Boot(GameScene launch)
    {
        Obj("Main Camera", null, typeof(Camera)).tag = "MainCamera";
        // The EventSystem supplies EventSystem.current, which Click and Drag need to build pointer
        // events.
        Obj("EventSystem", null, typeof(EventSystem));
        Sound();
        navigation = Obj("NavigationManager").AddComponent<NavigationManager>();
        navigation.launchScene = launch;
        foreach (FieldInfo field in typeof(NavigationManager).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            // Each GameObject field of the navigation gets an inactive Canvas prefab named after
            // the field.
            GameObject prefab = Obj(field.Name, null, typeof(Canvas));
            prefab.SetActive(false);
            field.SetValue(navigation, prefab);
        }
    }

    protected GameObject Prefab(GameScene scene)
    {
        // Scenes are matched to fields by upper-case name, so GameScene.SELECTION finds the
        // Selection field; First throws if no field matches.
        return Field(navigation, typeof(NavigationManager).GetFields().First(f => f.Name.ToUpper() == scene.ToString()).Name);
    }

    /// <summary>
    /// Puts the script on the screen's prefab with an object for each of its GameObject, Text and
    /// RectTransform fields and ten for each array, all under the screen.
    /// </summary>
    protected T Screen<T>(GameScene scene) where T : MonoBehaviour
    {
        GameObject prefab = Prefab(scene);
        T script = prefab.AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                // Each single object is named after its field and placed under the prefab, so
                // Click and ChildNamed can find it by that name.
                field.SetValue(script, Obj(field.Name, prefab));
            }
            else if (field.FieldType == typeof(GameObject[]))
            {
                // Arrays get ten objects named by field and index, so a screen's pieces array
                // always has ten entries.
                field.SetValue(script, Enumerable.Range(0, 10).Select(i => Obj(field.Name + i, prefab)).ToArray());
            }
            else if (field.FieldType == typeof(RectTransform))
            {
                field.SetValue(script, Obj(field.Name, prefab).transform);
            }
            else if (field.FieldType == typeof(Text))
            {
                field.SetValue(script, Obj(field.Name, prefab, typeof(Text)).GetComponent<Text>());
            }
        }
        return script;
    }
}
