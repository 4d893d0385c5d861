/*
 * Checks the title screen: loading scenes by button, restarting, the title's font size, and the
 * timed mist and music panel.
 */
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void ScenesLoadByIndexAndName()
    {
        Run("click Hangar");
        // Hangar is scene index 1, and Tutorial passes through Loading for one 0.02 s step before
        // Survive.
        Assert.Equal(1, Application.loadedLevel);
        Do("click Back", "click Tutorial");
        Assert.Equal("Loading", Application.loadedLevelName);
        Do("run 0.02");
        Assert.Equal("Survive", Application.loadedLevelName);
        Do("run 1", "click Pause", "click Menu", Survive);
        Assert.Equal("Survive", Application.loadedLevelName);
        // Going to the menu and back into Survive saves the scene's name under LV.
        Assert.Equal("Survive", PlayerPrefs.saved["LV"]);

        var plane = Find("Plane");
        Do("run 1", "click Pause", "click Restart");
        // Restart destroys the old plane, which then tests false, and places a new one at height
        // 100 and z 0.
        Assert.False(plane);
        Assert.Equal(100, Find("Plane").transform.position.y);
        Assert.Equal(0, Find("Plane").transform.position.z);
    }

    [Fact]
    public void TitleFollowsScreenHeight()
    {
        Run("run 0.02");
        Assert.Equal(57, Find("Title").guiText.fontSize);
    }

    [Fact]
    public void MistGoesAfterTenSeconds()
    {
        Run("run 9.9");
        Assert.True(Find("Mist"));
        Do("run 0.2");
        Assert.Null(Find("Mist"));
    }

    [Fact]
    public void MusicPanelSlidesAfterTenSecondsOrOnClick()
    {
        Run("run 9.9");
        // The music panel stays at x 0.9 until ten seconds pass and then slides right; clicking it
        // slides it at once.
        Assert.Equal(0.9f, Find("Music").transform.position.x);
        Do("run 1");
        Assert.InRange(Find("Music").transform.position.x, 0.91f, 1.5f);

        Run("click Music", "run 1");
        Assert.InRange(Find("Music").transform.position.x, 0.91f, 1.5f);
    }
}
