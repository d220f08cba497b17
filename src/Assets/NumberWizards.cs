/*
 * A number-guessing game: the player types a minimum and maximum with the digit keys, then the
 * component picks random guesses inside that range and narrows it on Up or Down arrow presses.
 * Update drives everything each frame. Whether a digit or Backspace edits min or max is decided by
 * the text of text2, depending on whether it contains "Min:" and "Max:", so that label also serves
 * as state. The ready and won flags step Enter through range entry, guessing, the win message and
 * a restart through StartGame.
 */
using UnityEngine;
using UnityEngine.UI;

public class NumberWizards : MonoBehaviour
{
    public Text text1;
    public Text text2;

    private int max;
    private int min;
    private int guess;

    private bool ready;
    private bool won;

    private string help = "\n\nEnter - Confirm number\nEsc - End game";
    private KeyCode[] keyCodes = {
         KeyCode.Alpha0,
         KeyCode.Alpha1,
         KeyCode.Alpha2,
         KeyCode.Alpha3,
         KeyCode.Alpha4,
         KeyCode.Alpha5,
         KeyCode.Alpha6,
         KeyCode.Alpha7,
         KeyCode.Alpha8,
         KeyCode.Alpha9,
     };

    // Use this for initialization
    void Start()
    {
        StartGame();
    }

    private void StartGame()
    {
        // Clearing both bounds lets digits build them from zero, and the "Min: " label sends digit
        // keys back to editing min.
        max = 0;
        min = 0;
        ready = false;
        won = false;
        text1.text = "Welcome to Number Wizard\nChoose range";
        text2.text = "Min: " + help;
    }

    private void NextGuess()
    {
        // Unity's integer Random.Range excludes its upper bound, so max + 1 keeps max possible:
        // with min 3 and max 5 the guess is 3, 4 or 5.
        guess = Random.Range(min, max + 1);
        text1.text = "Higher or lower than " + guess + " ?";
    }

    private void SetUp()
    {
        guess = Random.Range(min, max + 1);
        text1.text = "Pick a number between "
                + min + " and " + max
                + " in your head, but don't tell me!"
                + "\nIs the number higher or lower than "
                + guess + " ?\n";
        text2.text = "Down Arrow if Lower\nUp Arrow if Higher\nEnter if Equal\nEsc - End game";
    }

    bool GUIKeyDown(KeyCode key)
    {
        return Event.current.type == EventType.KeyDown &&
            Event.current.keyCode == key;
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < keyCodes.Length; i++)
        {
            if (Input.GetKeyDown(keyCodes[i]))
            {
                // Min is edited while the label has no "Max:" yet.
                if (text2.text.Contains("Min:") && !text2.text.Contains("Max:"))
                {
                    // Each digit is appended in decimal: min 4 followed by key 2 gives 42.
                    min = min * 10 + i;
                    text2.text = "Min: " + min + help;
                }
                else if (text2.text.Contains("Max:"))
                {
                    max = max * 10 + i;
                    text2.text = "Min: " + min + "\nMax: " + max + help;
                }
            }
        }

        if (Input.GetKeyDown(KeyCode.Escape))
            Application.Quit();

        else if (Input.GetKeyDown(KeyCode.Backspace))
        {
            if (text2.text.Contains("Min:") && !text2.text.Contains("Max:"))
            {
                if (min < 10)
                {
                    min = 0;
                    text2.text = "Min: " + help;
                }
                else
                {
                    min /= 10;
                    text2.text = "Min: " + min + help;
                }
            }
            else if (text2.text.Contains("Max:"))
            {
                // Backspace on an empty max removes "Max:" from the label, which returns digit
                // entry to min.
                if (max == 0)
                {
                    text2.text = "Min: " + min + help;
                }
                else if (max < 10)
                {
                    max = 0;
                    text2.text = "Min: " + min + "\nMax: " + help;
                }
                else
                {
                    max /= 10;
                    text2.text = "Min: " + min + "\nMax: " + max + help;
                }
            }
        }

        else if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            // Up means the secret number is higher, so the current guess is excluded from the new
            // range.
            min = guess + 1;
            print(min);
            NextGuess();
        }
        else if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            max = guess - 1;
            NextGuess();
        }
        else if (Input.GetKeyDown(KeyCode.Return))
        {
            // While max is still 0, Enter only switches the label to max entry. Once max is
            // nonzero, the next Enter starts guessing.
            if (!ready && max == 0)
            {
                text2.text = "Min: " + min + "\nMax: " + help;
            }
            else if (!ready)
            {
                ready = true;
                SetUp();
            }
            else if (!won)
            {
                // Enter during guessing means the guess was equal.
                won = true;
                text1.text = "I won";
                text2.text = "Esc -> End game\nEnter -> Start again";
            }
            else
            {
                StartGame();
            }

        }
    }
}
