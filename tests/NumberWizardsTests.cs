/*
 * Tests that play the game through Program.Load and Program.Frame, one key per frame, then check
 * the two text fields. Press feeds its keys in order, and LastGuess reads the current guess back
 * out of text1. The last test runs Main over redirected console input instead.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static UnityEngine.KeyCode;

public class NumberWizardsTests
{
    private const string Welcome = "Welcome to Number Wizard\nChoose range";

    private static NumberWizards Press(NumberWizards game, params KeyCode[] keys)
    {
        foreach (KeyCode key in keys)
            Program.Frame(game, key);
        return game;
    }

    private static int LastGuess(NumberWizards game)
    {
        string[] words = game.text1.text.Split(' ');
        // The guess is taken as the word before the last in text1, and int.Parse throws if that
        // word is not a number.
        return int.Parse(words[words.Length - 2]);
    }

    [Fact]
    public void NewGameWelcomesAndAsksForMin()
    {
        NumberWizards game = Program.Load();
        Assert.Equal(Welcome, game.text1.text);
        Assert.StartsWith("Min: \n", game.text2.text);
    }

    [Fact]
    public void DigitsBackspaceAndEnterChooseTheRange()
    {
        NumberWizards game = Press(Program.Load(), Alpha1, Alpha2, Alpha3, Backspace);
        Assert.StartsWith("Min: 12\n\n", game.text2.text);
        Press(game, Return, Alpha5);
        Assert.StartsWith("Min: 12\nMax: 5\n", game.text2.text);
        Press(game, Backspace, Return);
        Assert.StartsWith("Min: 12\nMax: \n", game.text2.text);
        Press(game, Backspace, Alpha4);
        Assert.StartsWith("Min: 124\n\n", game.text2.text);
    }

    [Fact]
    public void ArrowsMoveTheGuessWithinTheRange()
    {
        NumberWizards game = Press(Program.Load(), Alpha1, Return, Alpha1, Alpha0, Alpha0, Return);
        Assert.StartsWith("Pick a number between 1 and 100", game.text1.text);
        int guess = LastGuess(game);
        Assert.InRange(guess, 1, 100);
        int lower = LastGuess(Press(game, DownArrow));
        // The only case where DownArrow may leave the guess from going lower is when it is already
        // 1, the bottom of the range.
        Assert.True(lower < guess || guess == 1);
        Assert.InRange(LastGuess(Press(game, UpArrow)), lower, 100);
        bool top = false;
        // With an empty Min and a Max of 1, the test expects guesses of only 0 or 1, so pressing
        // an arrow flips the guess to 1 - guess.
        for (int i = 0; i < 30; i++)
        {
            game = Press(Program.Load(), Return, Alpha1, Return);
            guess = LastGuess(game);
            // This records whether 1 was drawn at least once across the thirty fresh games.
            top |= guess == 1;
            Assert.Equal(1 - guess, LastGuess(Press(game, guess == 0 ? UpArrow : DownArrow)));
            Assert.Equal("I won", Press(game, Return).text1.text);
        }
        Assert.True(top);
    }

    [Fact]
    public void EnterOnAGuessWinsAndEnterAgainStartsOver()
    {
        NumberWizards game = Press(Program.Load(), Alpha1, Return, Alpha9, Return, Return);
        Assert.Equal("I won", game.text1.text);
        Assert.Equal("Esc -> End game\nEnter -> Start again", game.text2.text);
        Press(game, Return);
        Assert.Equal(Welcome, game.text1.text);
        Assert.StartsWith("Min: \n", game.text2.text);
    }

    [Fact]
    public void EscQuitsAndTheStartStopsReadingKeys()
    {
        StringWriter output = new StringWriter();
        // Enum.TryParse turns "2" into Alpha2, but Alpha2 does not match "2", so Main skips that
        // line. After Escape, the trailing Alpha2 is never read.
        Console.SetIn(new StringReader("Alpha4\n2\nEscape\nAlpha2\n"));
        Console.SetOut(output);
        Program.Main();
        Assert.True(Application.quit);
        Assert.Contains("Min: 4\n", output.ToString());
        Assert.DoesNotContain("Min: 42", output.ToString());
    }
}
