// Runs one select screen from the command line: does the part of the scene (its objects) and of the
// engine (frames, button presses), and prints what the screen shows.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static int Main(string[] args)
    {
        MonoBehaviour script = args.Length > 0 ? MakeScene(args[0]) : null;
        if (script == null)
        {
            Console.WriteLine("usage: SCREEN BUTTON...  (SCREEN: event_select, event_select2 or event_select_FC)");
            return 1;
        }
        AudioSource[] music = UnityEngine.Object.FindObjectsOfType<AudioSource>();
        Engine.Frame();
        Print(script, "start");
        foreach (string button in args.Skip(1))
        {
            MethodInfo method = script.GetType().GetMethod(button,
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (method == null)
            {
                Console.WriteLine($"{button}: unknown button of {args[0]}");
                continue;
            }
            method.Invoke(script, null);
            Engine.Frame();
            Print(script, button);
        }
        // Past the fade out and back in.
        for (int i = 0; i < 16 * 5; i++)
            Engine.Frame();
        Console.WriteLine($"scene: {SceneManager.GetActiveScene().name}");
        foreach (AudioSource source in music)
            Console.WriteLine($"music {source.gameObject.name} playing: {source.isPlaying}");
        return 0;
    }

    /// <summary>
    /// Loads the screen's scene and makes its objects as the scene would: each serialized
    /// GameObject field gets an inactive object of its name, with an Animator on each model.
    /// Null for a name that is no screen.
    /// </summary>
    public static MonoBehaviour MakeScene(string screen)
    {
        SceneManager.LoadScene(screen);
        GameObject holder = new GameObject(screen);
        MonoBehaviour script = screen switch
        {
            "event_select" => holder.AddComponent<event_select>(),
            "event_select2" => holder.AddComponent<event_select2>(),
            "event_select_FC" => holder.AddComponent<event_select_FC>(),
            _ => null,
        };
        if (script == null)
            return null;
        foreach (FieldInfo field in script.GetType().GetFields()
            .Where(field => field.FieldType == typeof(GameObject) && field.IsDefined(typeof(SerializeField))))
        {
            GameObject gameObject = new GameObject(field.Name);
            gameObject.SetActive(false);
            if (field.Name.EndsWith("Object"))
                gameObject.AddComponent<Animator>();
            field.SetValue(script, gameObject);
        }
        // The title button's screen has the background music playing.
        if (screen == "event_select")
            new GameObject("bgm").AddComponent<AudioSource>().Play();
        return script;
    }

    public static int GetSelectCharacter(MonoBehaviour script)
    {
        return (int)script.GetType().GetMethod("GetSelectCharacter").Invoke(null, null);
    }

    static void Print(MonoBehaviour script, string step)
    {
        GameObject[] active = UnityEngine.Object.FindObjectsOfType<GameObject>();
        Console.WriteLine($"{step}: select {GetSelectCharacter(script)}");
        Console.WriteLine("  active: " + string.Join(", ", active.Select(gameObject => gameObject.name)));
        foreach (Animator model in UnityEngine.Object.FindObjectsOfType<Animator>())
            Console.WriteLine($"  {model.gameObject.name} played: {model.playedState}");
    }
}
