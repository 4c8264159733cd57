/*
 * Checks that loading the equipment scene fills kiteList.setOptions with fifteen JSON strings.
 * JsonUtility turns each one back into a KiteOptions whose name, options, value and setValue
 * arrays line up by index.
 */
using UnityEngine;
using Xunit;

public class KiteOptionsTests
{
    [Fact]
    public void KiteList_builds_each_sets_options_in_the_chosen_language_and_JsonUtility_reads_them_back()
    {
        Play.Start();
        Game.Load("equipment");

        // The value and setValue arrays run parallel to options, so index 1 pairs SPEED with a
        // value of 10 and a set bonus of 10.
        KiteOptions red = JsonUtility.FromJson<KiteOptions>(kiteList.setOptions["redSetOption"]);
        Assert.Equal("RUBY", red.name);
        Assert.Equal(new[] { "ENERGY", "SPEED", "FEVER CHARGING", "WIND RESISTANCE" }, red.options);
        Assert.Equal(new[] { 10, 10, 10, 10 }, red.value);
        Assert.Equal(new[] { 5, 10, 5, 5 }, red.setValue);

        KiteOptions korean = JsonUtility.FromJson<KiteOptions>(kiteList.setOptions["koreanSetOption"]);
        Assert.Equal("SHIELD", korean.name);
        Assert.Equal(new[] { 50, 50, 50, 50 }, korean.value);
        Assert.Equal(new[] { 50, 50, 50, 50 }, korean.setValue);
        Assert.Equal(15, kiteList.setOptions.Count);
    }
}
