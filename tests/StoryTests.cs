/*
 * Checks the tutorial dialogue, the ending movie and the community web view, each loaded as its
 * own scene after a fresh start.
 */
using UnityEngine;
using Xunit;

public class StoryTests
{
    [Fact]
    public void J8_tutorial_steps_through_its_lines_changing_speaker_and_background_then_closes()
    {
        Play.Start();
        Game.Load("tutorial");
        Assert.Equal(language.usLang[125], Play.Text("mentCover/ment"));
        Assert.Equal(language.usLang[159], Play.Text("userName"));
        Assert.Equal("kiteman", Play.Sprite("user"));
        Assert.Equal("NEXT >>", Play.Text("nextTxt"));

        for (int line = 126; line <= 158; line++)
        {
            Game.Click("tutorial", "next");
            Assert.Equal(language.usLang[line], Play.Text("mentCover2/ment2"));
            if (line == 131)
            {
                Assert.Equal("Astronaut", Play.Text("userName2"));
                Assert.Equal("tutorial_bg0", Play.Sprite("tutorialCanvas/bg"));
            }
            if (line == 144) Assert.Equal("marsman", Play.Sprite("user2"));
            if (line == 150) Assert.Equal("Developer", Play.Text("userName"));
        }
        Assert.Equal("tutorial_bg11", Play.Sprite("tutorialCanvas/bg"));
        Assert.True(Play.Loaded("tutorial"));
        Game.Click("tutorial", "next");
        Assert.False(Play.Loaded("tutorial"));
    }

    [Fact]
    public void J10_ending_movie_is_asked_of_the_phone_and_its_button_comes_after_30_seconds()
    {
        Play.Start();
        Game.Load("test");
        Assert.Contains("movie played: movie_test.mp4", Play.log.ToString());
        // Host.frameTime converts 30 seconds into frames: the button is still hidden 3 frames
        // short of that and shows 1 frame short.
        Game.Frames((int)(30 / Host.frameTime) - 3);
        Assert.False(Play.Shown("tmS"));
        Game.Frames(2);
        Assert.True(Play.Shown("tmS"));
        Game.Click("movie", "endScene");
        Assert.False(Play.Loaded("test"));
    }

    [Fact]
    public void J11_community_page_shows_in_the_web_view_with_close_and_goes()
    {
        Play.Start();
        Game.Load("community");
        Game.Click("webview", "StartWebView");
        WebViewObject page = Play.Get<WebViewObject>("WebViewObject");
        Assert.Equal("https://www.facebook.com/groups/0000000000000000/", page.url);
        Assert.True(page.visibility);
        // The view is inset by 20 at the sides and 50 at the top and bottom.
        Assert.Equal(new[] { 20, 50, 20, 50 }, new[] { page.left, page.top, page.right, page.bottom });
        Assert.True(Play.Shown("Close"));

        Game.Click("webview", "webviewClose");
        // Closing destroys the web view object and hides the close button.
        Assert.Null(Game.Find("WebViewObject"));
        Assert.False(Play.Shown("Close"));
    }
}
