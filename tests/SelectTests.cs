// Each screen is built with the example's MakeScene and run frame by frame through the engine
// stand-in. The engine and `select` are static, so the tests share one class and run one at a time.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SelectTests
{
    /// <summary>
    /// Sets the screen's static select before its objects are made, then runs one frame so that
    /// each script gets Start and a first Update with that index.
    /// </summary>
    static MonoBehaviour Open(string screen, int select)
    {
        // The script class is looked up by the screen name in the assembly that holds
        // event_select.
        System.Type type = typeof(event_select).Assembly.GetType(screen);
        type.GetField("select").SetValue(null, select);
        MonoBehaviour script = Program.MakeScene(screen);
        Engine.Frame();
        return script;
    }

    static GameObject Field(MonoBehaviour script, string name)
    {
        return (GameObject)script.GetType().GetField(name).GetValue(script);
    }

    static void Press(MonoBehaviour script, string button)
    {
        script.GetType().GetMethod(button).Invoke(script, null);
    }

    static string ActiveScene => SceneManager.GetActiveScene().name;

    // Only the chosen character's model, name and description are on.
    static void AssertShows(MonoBehaviour script, string chosen)
    {
        // cPanel belongs to no character. Each other field's on-state must match its name prefix,
        // so with "none" every one must be off.
        foreach (var field in script.GetType().GetFields().Where(field => field.FieldType == typeof(GameObject) && field.Name != "cPanel"))
            Assert.True(Field(script, field.Name).activeSelf == field.Name.StartsWith(chosen), field.Name);
    }

    [Theory]
    [InlineData("event_select", 5)]
    [InlineData("event_select2", 3)]
    [InlineData("event_select_FC", 7)]
    public void ArrowsStepRoundTheRingAndShowTheChosenCharacter(string screen, int ring)
    {
        // From the last index, tsugi wraps to 0 and mae wraps back to ring - 1. Two more tsugi
        // reach 1, the index whose fields start with takana.
        MonoBehaviour script = Open(screen, ring - 1);
        Press(script, "ButtonClicktsugi");
        Assert.Equal(0, Program.GetSelectCharacter(script));
        Press(script, "ButtonClickmae");
        Assert.Equal(ring - 1, Program.GetSelectCharacter(script));
        Press(script, "ButtonClicktsugi");
        Press(script, "ButtonClicktsugi");
        Assert.Equal(1, Program.GetSelectCharacter(script));

        // The frame lets Update act on the new index before the objects are checked.
        Engine.Frame();
        AssertShows(script, "takana");
        Assert.Equal("select_motion2|select", Field(script, "takanaObject").GetComponent<Animator>().playedState);
    }

    [Theory]
    [InlineData("event_select", "chara_shoukaimovie")]
    [InlineData("event_select2", "game_play")]
    [InlineData("event_select_FC", "chara_shoukaimovie_FC")]
    public void ConfirmFadesToTheNextSceneAndHandsTheIndexOn(string screen, string next)
    {
        MonoBehaviour script = Open(screen, 1);
        Press(script, "ButtonClickkettei");
        Engine.Frame();
        // Only the two other screens are expected to show cPanel after a confirm.
        if (screen != "event_select2")
            Assert.True(Field(script, "cPanel").activeSelf);

        // After this step the old scene is still active, and after the next 1 s step it has
        // changed, so the load falls between the two.
        Engine.Frame(1.5f);
        Assert.Equal(screen, ActiveScene);
        Engine.Frame(1f);
        Assert.Equal(next, ActiveScene);
        // The static GetSelectCharacter still gives 1 after the old scene's objects are gone.
        Assert.Equal(1, Program.GetSelectCharacter(script));
    }

    [Fact]
    public void BackToTitleStopsTheMusicAndFadesToTitle()
    {
        MonoBehaviour script = Open("event_select", 0);
        // Single works because the bgm source that MakeScene adds for event_select is the only
        // active AudioSource.
        AudioSource music = Object.FindObjectsOfType<AudioSource>().Single();
        Press(script, "ButtonTitlehe");
        Engine.Frame();
        Assert.True(Field(script, "cPanel").activeSelf);

        Engine.Frame(1.5f);
        // The music plays until the title scene loads and stops with that load.
        Assert.True(music.isPlaying);
        Assert.Equal("event_select", ActiveScene);
        Engine.Frame(1f);
        Assert.False(music.isPlaying);
        Assert.Equal("title", ActiveScene);
    }

    [Fact]
    public void Select2IndexZeroShowsTwoModelsAndIndexTwoConfirmsNothing()
    {
        MonoBehaviour script = Open("event_select2", 0);
        Assert.True(Field(script, "toomObject").activeSelf);
        Assert.True(Field(script, "takanaObject").activeSelf);
        Assert.Equal("toom|motion_select1", Field(script, "toomObject").GetComponent<Animator>().playedState);
        Assert.True(Field(script, "toomObject").GetComponent<Animator>().GetBool("select1"));
        Assert.Equal("select_motion2|select", Field(script, "takanaObject").GetComponent<Animator>().playedState);

        // In the ring of three, mae from 0 gives index 2, where a confirm is expected to load
        // nothing even after 5 s.
        Press(script, "ButtonClickmae");
        Engine.Frame();
        Press(script, "ButtonClickkettei");
        Engine.Frame(5f);
        Assert.Equal("event_select2", ActiveScene);
    }

    [Fact]
    public void Select2ShowsEachIndexAgainAfterAnother()
    {
        MonoBehaviour script = Open("event_select2", 0);
        Press(script, "ButtonClicktsugi");
        Engine.Frame();
        AssertShows(script, "takana");

        // Back at 0, toomObject shows again while takanaName stays off, so index 0 shows takana's
        // model but not its name.
        Press(script, "ButtonClickmae");
        Engine.Frame();
        Assert.True(Field(script, "toomObject").activeSelf);
        Assert.False(Field(script, "takanaName").activeSelf);

        foreach (string button in new[] { "ButtonClickmae", "ButtonClicktsugi", "ButtonClickmae" })
        {
            Press(script, button);
            Engine.Frame();
        }
        // mae, tsugi, mae from 0 go 0→2→0→2, which is mei's index, and toomObject must be off
        // again.
        Assert.Equal(2, Program.GetSelectCharacter(script));
        Assert.True(Field(script, "meiName").activeSelf);
        Assert.True(Field(script, "meiSetsumei").activeSelf);
        Assert.False(Field(script, "toomObject").activeSelf);
    }

    [Theory]
    [InlineData("event_select")]
    [InlineData("event_select2")]
    [InlineData("event_select_FC")]
    public void SelectOutsideTheRingLeavesUpdateIdleAndArrowsUnchanged(string screen)
    {
        // 9 lies outside every ring (5, 3, 7), so no character field is on and neither arrow moves
        // the index.
        MonoBehaviour script = Open(screen, 9);
        AssertShows(script, "none");
        Press(script, "ButtonClickmae");
        Press(script, "ButtonClicktsugi");
        Assert.Equal(9, Program.GetSelectCharacter(script));
    }
}
