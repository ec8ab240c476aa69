/*
 * Tests of the splash and questions scenes through Program.Start and Program.Command, checking the
 * active scene, labels, button colours and qusetmanager's static mark.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The splash and the per-question objects, driven through the example's own command call.</summary>
public class SceneTests
{
    [Fact]
    public void SplashMovesOnAfterItsWaitInLandscape()
    {
        Program.Start("ui");
        // The orientation is already set by the first frame that Boot runs, after Boot has reset
        // it to the default.
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
        // 1.9 s is 114 frames and the run stays on ui; 0.1 s more reaches the splash's wait of 2.
        Program.Command("1.9");
        Assert.Equal("ui", SceneManager.GetActiveScene().name);
        Program.Command("0.1");
        Assert.Equal("SampleScene", SceneManager.GetActiveScene().name);

        // A tap at once after the load comes after the quiz's Start, as in Unity.
        Program.Command("startgame");
        Program.Command("1");
        Assert.NotNull(GameObject.Find("level1"));
    }

    [Fact]
    public void QuestionObjectsCountDownJudgeAndHandOn()
    {
        Program.Start("questions");
        Program.Command("1");
        Assert.Equal("9", GameObject.Find("timertext").GetComponent<Text>().text);

        var screen = Program.Command("no4");
        Assert.Contains("no4 [green]", screen);
        Assert.Contains("no1 [red]", screen);
        Assert.NotNull(GameObject.Find("happy"));
        // mark is a static field, so it persists across calls; the second no4 tap leaves it at 1.
        Assert.Equal(1, qusetmanager.mark);
        Program.Command("no4");
        Assert.Equal(1, qusetmanager.mark);
        Program.Command("0.5");
        Assert.Null(GameObject.Find("question1"));
        Assert.NotNull(GameObject.Find("question2"));

        // 10.2 s is longer than question2's timer of 10. After that, sad shows and a late no4
        // gives no point.
        Program.Command("10.2");
        Assert.NotNull(GameObject.Find("sad"));
        Program.Command("no4");
        Assert.Equal(1, qusetmanager.mark);
        Program.Command("1");
        Assert.NotNull(GameObject.Find("question3"));
        Assert.Equal("3", GameObject.Find("Numberofqouest").GetComponent<Text>().text);

        screen = Program.Command("no2");
        Assert.Contains("no2 [red]", screen);
        Assert.Contains("no4 [green]", screen);
        Assert.NotNull(GameObject.Find("sad"));
        Assert.Equal(1, qusetmanager.mark);
        Program.Command("0.5");
        Assert.NotNull(GameObject.Find("end"));
    }
}
