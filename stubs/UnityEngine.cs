// A plain stand-in for Unity, the host that runs NumberWizards, and not Unity itself:
// only the UnityEngine and UnityEngine.UI members the game's script uses.
using System;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum KeyCode
    {
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Return, Backspace, Escape, UpArrow, DownArrow
    }

    public static class Input
    {
        // The key that went down in this frame, set by the start around each Update.
        public static KeyCode? keyDown;

        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }
    }

    public static class Random
    {
        // min included, max left out; min when the two are equal; a max below min the other way round.
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(Math.Min(min, max), Math.Max(min, max));
        }
    }

    public static class Application
    {
        // Set by Quit; the start stops reading keys once it is.
        public static bool quit;

        /// <summary>
        /// Unity's Quit closes the player; here it only sets the flag, so the frame finishes.
        /// </summary>
        public static void Quit()
        {
            quit = true;
        }
    }

    // Only GUIKeyDown uses these, and nothing calls it.
    public class Event
    {
        public static Event current;
        public EventType type;
        public KeyCode keyCode;
    }

    public enum EventType { KeyDown }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}
