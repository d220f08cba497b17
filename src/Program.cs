// The Unity player's part: creates the NumberWizards component with its two texts, calls
// Start once, then Update once a frame with the key typed for that frame (one KeyCode name
// a line), and shows the two texts, until Esc quits or the input ends.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static NumberWizards Load()
    {
        NumberWizards game = new NumberWizards { text1 = new Text(), text2 = new Text() };
        Call(game, "Start");
        return game;
    }

    public static void Frame(NumberWizards game, KeyCode key)
    {
        Input.keyDown = key;
        Call(game, "Update");
        // Cleared so GetKeyDown is false outside Update.
        Input.keyDown = null;
    }

    private static void Call(NumberWizards game, string name)
    {
        // Unity calls Start and Update even when private, so they are looked up as non-public
        // instance methods.
        typeof(NumberWizards).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(game, null);
    }

    private static void Show(NumberWizards game)
    {
        Console.WriteLine(game.text1.text + "\n" + game.text2.text + "\n");
    }

    public static void Main()
    {
        NumberWizards game = Load();
        Show(game);
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            // TryParse also accepts numbers such as "2", so comparing the name back skips those
            // lines.
            if (Enum.TryParse(line, out KeyCode key) && key.ToString() == line)
            {
                Frame(game, key);
                Show(game);
            }
        }
    }
}
