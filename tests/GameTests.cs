// A test a job, on the example's scene; one class, so that xunit runs them in turn (the scripts keep static state).
using UnityEngine;
using Xunit;

public class GameTests {
    /// <summary>
    /// xunit creates a new instance for each test, so each test gets a freshly built scene.
    /// </summary>
    private readonly main_core main = Program.Build();
    private LevelOne levelOne => main.LevelOneObj;

    private static void Play(params string[] commands) {
        foreach (string command in commands) Program.Play(command);
    }

    private Material Answer() => levelOne.Answer.GetComponent<Renderer>().material;

    [Fact]
    public void TitleSlidesAwayToTheIntroOnceAllReferencesAreSet() {
        // With LevelOneObj null, the first click must not open Intro. Once the reference is
        // restored, the next click does.
        LevelOne kept = main.LevelOneObj;
        main.LevelOneObj = null;
        Play("click");
        Assert.False(main.IntroObj.gameObject.activeSelf);
        main.LevelOneObj = kept;
        Play("click");
        Assert.True(main.IntroObj.Pages[0].activeInHierarchy);
        Play("wait 1.5");
        Assert.False(main.TitleObj.activeSelf);
        // The 24 frames of "wait 1.5" must leave Title inactive at y 10, compared to two decimals.
        Assert.Equal(10, main.TitleObj.position[1], 2);
    }

    [Fact]
    public void IntroPagesTurnThenLevelOneStarts() {
        // The first click and the wait pass the title, and the next two clicks bring Intro to page
        // index 2.
        Play("click", "wait 1.5", "click", "click");
        Assert.Equal(2, main.IntroObj.Page);
        Play("click");
        Assert.False(main.IntroObj.gameObject.activeSelf);
        Assert.True(levelOne.Cover.activeInHierarchy);
        Assert.False(levelOne.Container.activeSelf);
    }

    [Fact]
    public void ChoicesShowAndPulse() {
        // The fifth click leaves page 2, and the sixth hides Cover. The answer's _Size must then
        // near ToScale 1.5 after 16 frames and return near FromScale 0.5 after 16 more, as Build
        // sets Duration 1.
        Play("click", "wait 1.5", "click", "click", "click", "click", "wait 1");
        Assert.False(levelOne.Cover.activeSelf);
        Assert.InRange(Answer().GetFloat("_Size"), 1.4f, 1.5f);
        Play("wait 1");
        Assert.InRange(Answer().GetFloat("_Size"), 0.5f, 0.6f);
    }

    [Fact]
    public void WrongChoiceBelowOneGoesBackToIntroPageTwo() {
        // A Choice1 click after 12 frames leaves the level running. One after 16 further frames
        // returns to Intro page 2.
        Play("click", "wait 1.5", "click", "click", "click", "click", "wait 0.75", "click Choice1");
        Assert.True(levelOne.gameObject.activeSelf);
        Play("wait 1", "click Choice1");
        Assert.Equal(2, main.IntroObj.Page);
        Assert.False(levelOne.gameObject.activeSelf);
        Play("click");
        Assert.True(levelOne.Cover.activeInHierarchy);
    }

    [Fact]
    public void RightChoiceShowsTheHeartAndHoldsTheOtherChoices() {
        Play("click", "wait 1.5", "click", "click", "click", "click", "click Choice2", "click Choice1");
        Assert.True(levelOne.Heart.activeInHierarchy);
        // After Choice2, the answer must take the colour (233, 107, 147) / 255, and a later
        // Choice1 click must leave the level active.
        Assert.Equal(new Color(233f / 255, 107f / 255, 147f / 255), Answer().color);
        Assert.True(levelOne.gameObject.activeSelf);
    }

    [Fact]
    public void HeartFloatsUpAndDown() {
        Play("click", "wait 1.5", "click", "click", "click", "click", "click Choice2", "wait 1");
        // Build gives the heart Distance 0.5 and Time 1, so it should be near y 0.5 after one
        // second and back near 0 after two.
        Assert.Equal(0.5f, levelOne.Heart.position[1], 2);
        Play("wait 1");
        Assert.Equal(0, levelOne.Heart.position[1], 2);
    }
}
