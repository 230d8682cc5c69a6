/*
 * xUnit tests that feed a command script to Program.SetUp and Program.Run and check the printed
 * lines. Run captures the console, lets a test change the menu before the script, and joins the
 * output into one comma-separated string. MainM.loadscenenum and Screen.sleepTimeout are static
 * and outlive a run, so the first test sets other values to see Start change them.
 */
using UnityEngine;
using Xunit;

// Runs the example: its lines joined, state lines cut to the panels while sound is on.
public class MainMenuTests {
    static string Run(string commands, Action<MainM> before = null) {
        var output = new StringWriter();
        Console.SetOut(output);
        var menu = Program.SetUp();
        before?.Invoke(menu);
        // Spaces become line breaks, so "play 0.5" is two commands.
        Program.Run(menu, new StringReader(commands.Replace(' ', '\n')));
        return output.ToString().Replace(" | soundon | music on", "").Trim().Replace("\n", ", ");
    }

    [Fact]
    public void StartShowsMenuWithSoundOn() {
        MainM.loadscenenum = 3;
        Screen.sleepTimeout = 0;
        Assert.Equal("Ad: banner_small, menupanel", Run(""));
        Assert.Equal(0, MainM.loadscenenum);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
    }

    [Fact]
    public void SoundTogglesSpriteAndMusic() {
        Assert.EndsWith("click, menupanel | soundoff | music off, sound btn click, menupanel", Run("soundbtnclick soundbtnclick"));
    }

    [Fact]
    public void SettingsShowAdsAndIgnoreEscape() {
        Assert.EndsWith("native ad, Ad: interstitial, Ad: banner_large, settingpanel, settingpanel, menupanel",
            Run("settingbtnclick Escape okclick"));
    }

    [Fact]
    public void PlayKeepsToItsTimes() {
        // Exact in a float: 0.4375 and 6.4375, just short of 0.5 and 6.5.
        Assert.EndsWith("menupanel, loadingpanel, loadingpanel, Ad: interstitial, loadingpanel, loadingpanel, mainpanel, mainpanel, menupanel",
            Run("play 0.4375 0.0625 5.9375 0.0625 Escape backtomenu"));
    }

    [Fact]
    public void ExitAsksForAdsOncePerShowingAndQuits() {
        // After yesclick quits, the loop stops, so ratebtnclick prints nothing.
        Assert.EndsWith("menupanel, Ad: banner_small, Ad: video, exitpanel, exitpanel, menupanel, Ad: banner_small, "
            + "Ad: video, exitpanel, menupanel, escape click, menupanel exitpanel, yes click, menupanel exitpanel",
            Run("Escape Escape noclick Escape noclick escapebtnclick yesclick ratebtnclick"));
        // With the level panel also open, Escape changes no panel and asks for no ad.
        Assert.EndsWith("levelpanel, menupanel levelpanel", Run("Escape", menu => menu.levelpanel.SetActive(true)));
    }

    [Fact]
    public void ShareHandsOnTheStoreUrl() {
        var output = Run("sharebtnclick rateus");
        Assert.Contains(": " + output.Split("Open ")[1].Split(',')[0] + ", share btn click", output);
    }

    [Fact]
    public void LinksOpenTheirUrls() {
        var output = Run("facebookbtnclick twiterbtnclick horsehunting moregames cartoon carparking track comandomission rateus ratebtnclick");
        // Addresses are counted once each, so two commands opening the same URL would fail.
        Assert.Equal(9, output.Split(", ").Where(line => line.StartsWith("Open https://")).Distinct().Count());
        Assert.Contains("rate btn click", output);
    }
}
