/*
 * Tests of the quiz scene, each beginning a fresh run with Program.Start and then sending the
 * lines a player would type through Program.Command. Helpers read the live objects. The shown
 * question is found by matching the questtext label against the Gamemanager's question list, and
 * its true slot is turned into the button that shows it through buttonOfSlot. Gamemanager is
 * looked up again on each use, because a scene reload replaces it with a new instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The quiz scene, driven through the example's own command call.</summary>
public class QuizTests
{
    // Answer slot N is shown on the button that UserSelectAnswerN paints.
    static readonly string[] buttonOfSlot = { "button1", "button4", "button2", "button3" };

    static Gamemanager Game => GameObject.Find("Gamemanager").GetComponent<Gamemanager>();
    static string Label(string name) => GameObject.Find(name).GetComponent<Text>().text;
    /// <summary>
    /// Single throws if no question, or more than one, matches the shown text, so question wordings
    /// must be distinct.
    /// </summary>
    static questions Shown() => Game.questions.Single(q => q.question == Label("questtext"));
    static int TrueSlot()
    {
        var shown = Shown();
        // Gives the 0-based index of the first true flag. If is3fact is true, the index is 2, and
        // buttonOfSlot[2] is "button2".
        return Array.IndexOf(new[] { shown.is1fact, shown.is2fact, shown.is3fact, shown.is4fact }, true);
    }
    static string Right() => buttonOfSlot[TrueSlot()];
    /// <summary>
    /// Takes the next slot round the ring, so a true index of 3 wraps to 0, which is "button1".
    /// </summary>
    static string Wrong() => buttonOfSlot[(TrueSlot() + 1) % 4];
    /// <summary>
    /// The clip stays assigned after it ends, so this names the clip played last.
    /// </summary>
    static string Playing() => GameObject.Find("modasay").GetComponent<AudioSource>().clip.name;

    static void StartRound()
    {
        // Starts at the quiz scene directly, without passing through the splash.
        Program.Start("SampleScene");
        Program.Command("startgame");
    }

    static void AnswerAllRight()
    {
        // Two seconds after each right answer outlasts the longest praise clip, 1.8 s.
        for (var question = 0; question < 4; question++)
        {
            Program.Command(Right());
            Program.Command("2");
        }
    }

    [Fact]
    public void MenuHoldsTheCountdownAndStartgameAsksAQuestion()
    {
        Program.Start("SampleScene");
        // After a full minute on the menu, level1 is still not shown until startgame is tapped.
        Program.Command("60");
        Assert.NotNull(GameObject.Find("level3"));
        Assert.Null(GameObject.Find("level1"));

        Program.Command("startgame");
        Program.Command("1");
        var shown = Shown();
        Assert.Equal(new[] { shown.answer1, shown.answer2, shown.answer3, shown.answer4 },
            new[] { Label("answer1"), Label("answer2"), Label("answer3"), Label("answer4") });
        Assert.Equal("1", Label("Numberofqouest"));
        Assert.Equal("40", Label("Timer"));
    }

    [Fact]
    public void RightAnswerScoresPraisesAndMovesOnWhenTheClipEnds()
    {
        StartRound();
        var first = Label("questtext");
        var right = Right();

        var screen = Program.Command(right);
        // After a right tap the tapped button reads green and locked and the other three are
        // hidden. Filtering buttonOfSlot by Find therefore leaves only it, and a second tap takes
        // the "no active button" path.
        Assert.Contains($"{right} [green, locked]", screen);
        Assert.Equal(new[] { right }, buttonOfSlot.Where(b => GameObject.Find(b) != null));
        Assert.StartsWith("praise", Playing());
        Assert.Contains($"no active button {right}", Program.Command(right));

        // Measured from the tap, the question is still up after 1 s and has moved on after 2 s.
        // The praise clips last 1.2 to 1.8 s.
        Program.Command("1");
        Assert.Equal(first, Label("questtext"));
        Program.Command("1");
        Assert.Equal(1, Game.displayedMark);
        Assert.Equal("2", Label("Numberofqouest"));
        Assert.NotEqual(first, Label("questtext"));
    }

    [Fact]
    public void WrongAnswerShowsTheTrueOneAndGivesNoPoint()
    {
        StartRound();
        var first = Label("questtext");
        var right = Right();

        var screen = Program.Command(Wrong());
        // The true button is green and locked, while the tapped wrong button and the other two
        // print a plain "[red]", still interactable.
        Assert.Contains($"{right} [green, locked]", screen);
        foreach (var other in buttonOfSlot.Where(b => b != right))
            Assert.Contains($"{other} [red]", screen);
        Assert.StartsWith("wrong", Playing());

        Program.Command("2");
        Assert.Equal(0, Game.displayedMark);
        Assert.Equal("2", Label("Numberofqouest"));
        Assert.NotEqual(first, Label("questtext"));
    }

    [Fact]
    public void EveryWrongButtonOfEveryQuestionPaintsTheTrueOneGreen()
    {
        // Offsets 1 to 3 from the true slot reach each of the three wrong buttons. For example,
        // true index 1 with offset 3 gives index 0, "button1".
        for (var offset = 1; offset < 4; offset++)
        {
            StartRound();
            for (var question = 0; question < 4; question++)
            {
                var right = Right();
                var screen = Program.Command(buttonOfSlot[(TrueSlot() + offset) % 4]);
                Assert.Contains($"{right} [green, locked]", screen);
                // The three red buttons include the one that was tapped.
                Assert.Equal(3, buttonOfSlot.Count(b => screen.Contains($"{b} [red]")));
                Program.Command("2");
            }
            Assert.Equal("0", GameObject.Find("score").GetComponent<TextMesh>().text);
        }
    }

    [Fact]
    public void TimeOutSkipsTheQuestionAndReloads()
    {
        StartRound();
        var first = Label("questtext");
        var game = Game;

        // At 39 s the same Gamemanager is still there. Three more seconds pass timer2's 40, and by
        // then a new instance exists while the question count has moved on to 2.
        Program.Command("39");
        Assert.Same(game, Game);
        Program.Command("3");
        Assert.NotSame(game, Game);
        Assert.Equal("2", Label("Numberofqouest"));
        Assert.NotEqual(first, Label("questtext"));
        Assert.Equal(0, Game.displayedMark);
    }

    [Fact]
    public void EndScreenShowsTheScoreAndStartgameBeginsANewRound()
    {
        StartRound();
        AnswerAllRight();
        // Sixty seconds leaves ample time for the end screen; score is found only under an active
        // level2.
        Program.Command("60");
        Assert.NotNull(GameObject.Find("level2"));
        Assert.Null(GameObject.Find("level1"));
        Assert.Equal("4", GameObject.Find("score").GetComponent<TextMesh>().text);

        Program.Command("startgame");
        Program.Command("1");
        Assert.NotNull(GameObject.Find("level1"));
        Assert.Equal("1", Label("Numberofqouest"));
        Assert.Equal(0, Game.displayedMark);
    }

    [Fact]
    public void NoClipRepeatsBeforeAllOfItsPoolHasPlayed()
    {
        // Runs once with right answers and once with wrong ones; each pool holds three clips.
        foreach (var answer in new Func<string>[] { Right, Wrong })
        {
            Program.Start("SampleScene");
            var heard = new List<string>();
            for (var round = 0; round < 3; round++)
            {
                Program.Command("startgame");
                for (var question = 0; question < 4; question++)
                {
                    Program.Command(answer());
                    // heard is emptied once it holds three, so every run of three consecutive
                    // plays must be three different clips. Three rounds make 12 plays, four groups
                    // of three, and the groups span round boundaries.
                    if (heard.Count == 3)
                        heard.Clear();
                    Assert.DoesNotContain(Playing(), heard);
                    heard.Add(Playing());
                    Program.Command("2");
                }
            }
        }
    }

    [Fact]
    public void PageButtonsAndDonateOpenTheirAddresses()
    {
        Program.Start("SampleScene");
        // The printed text of all five calls is joined before the open lines are picked out, so
        // they stay in tap order.
        var printed = string.Concat(new[] { "OpenYoutubeChannel", "OpenFacebookPageOne", "evnolor", "zentedex", "donate" }.Select(Program.Command));
        Assert.Equal(new[]
        {
            "open https://video.example/channel/quiz-channel",
            "open https://social.example/page-one",
            "open https://social.example/page-two",
            "open https://social.example/page-three",
            "open https://donate.example/quiz-creator",
        }, printed.Split('\n').Where(line => line.StartsWith("open ")));
    }

    [Fact]
    public void PlayagainGoesBackToTheSplashAndEndQuits()
    {
        StartRound();
        AnswerAllRight();
        // One second after playagain the run is back on the splash scene.
        Program.Command("playagain");
        Program.Command("1");
        Assert.Equal("ui", SceneManager.GetActiveScene().name);

        // Quit is still false after two more seconds and turns true only after the end tap.
        Program.Command("2");
        Assert.False(Engine.quit);
        Program.Command("end");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void PopupShowsForThreeSeconds()
    {
        Program.Start("SampleScene");
        Program.Command("ShowPopup");
        // 2.9 s is 174 frames and 0.2 s adds 12 more, making 3.1 s, so the popup's three seconds
        // end between the two checks.
        Program.Command("2.9");
        Assert.NotNull(GameObject.Find("modaee"));
        Program.Command("0.2");
        Assert.Null(GameObject.Find("modaee"));
    }

    [Fact]
    public void ToggleLabelShowsOnOrOffText()
    {
        Program.Start("SampleScene");
        // The first tap passes false through the closure built in Program.Quiz, giving the off
        // text.
        Program.Command("sound");
        Assert.Equal("sound off", Label("sound"));
        Program.Command("sound");
        Assert.Equal("sound on", Label("sound"));
    }
}
