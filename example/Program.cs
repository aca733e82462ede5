// The start: loads the first scene and plays the player's part from standard input, a command a line,
// with a frame (1/60 s) after each. See README.md for the commands.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("MainMenu");
        string line;
        while (Engine.running && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], out float seconds))
                for (int frame = 0; frame < Math.Round(seconds / Time.deltaTime) && Engine.running; frame++) Engine.Frame();
            else if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out KeyCode key))
                Engine.Frame(null, key);
            else if (words.Length > 0)
                Engine.Frame(() => Carry(line, words));
        }
    }

    static void Carry(string line, string[] words)
    {
        try
        {
            if (words.Length == 1 && words[0] == "show")
                Show();
            else if (words.Length == 3 && words[0] == "slider")
                GameObject.Find(words[1]).GetComponent<Slider>().value = float.Parse(words[2]);
            else if (words.Length == 1 && words[0].Split('.') is [string type, string method])
                Tap(type, method);
            else
                throw new FormatException("not a command");
        }
        catch (Exception e)
        {
            Console.WriteLine($"can't carry out \"{line}\": {(e.InnerException ?? e).Message}");
        }
    }

    /// <summary>A tap on a button wired to a public method of the first active script of that type.</summary>
    static void Tap(string typeName, string methodName)
    {
        Type type = typeof(Program).Assembly.GetType(typeName) ?? throw new ArgumentException("no script " + typeName);
        Component script = UnityEngine.Object.FindObjectOfType(type) ?? throw new ArgumentException("no active " + typeName);
        MethodInfo method = type.GetMethod(methodName, Type.EmptyTypes) ?? throw new ArgumentException("no method " + methodName);
        method.Invoke(script, null);
    }

    /// <summary>What the screen would show: an active object a line, with the state of its parts.</summary>
    static void Show()
    {
        foreach (GameObject g in GameObject.all.Where(g => g.activeInHierarchy))
            Console.WriteLine($"{Path(g)} at {g.transform.position} turned {g.transform.rotation}{string.Concat(g.components.Select(Describe))}");
    }

    static string Path(GameObject g) => g.parent == null ? g.name : Path(g.parent) + "/" + g.name;

    static string Describe(Component part) => part switch
    {
        Renderer r => $"; material {r.material.name} colour {r.material.color} texture {r.material.mainTexture?.name ?? "none"} scale {r.material.mainTextureScale}",
        Light l => $"; light colour {l.color}",
        Slider s => $"; slider {s.value:0.###}",
        WheelCollider w => $"; suspension {w.suspensionDistance:0.###}",
        Behaviour b => $"; {b.GetType().Name} {(b.enabled ? "enabled" : "disabled")}",
        _ => ""
    };
}
