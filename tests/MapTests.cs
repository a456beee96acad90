/*
 * Sets a stored unlock level, builds the map, runs one step, then checks the scroll position, the
 * rating prompt and its buttons, and the shop dialog. PlayerPrefs is cleared before each test so
 * stored keys don't carry over.
 */
using UnityEngine;
using Xunit;

public class MapTests
{
    public MapTests()
    {
        PlayerPrefs.DeleteAll();
    }

    static MapController Open(int unlockLevel)
    {
        // Saved before the map is built, and one step runs after it.
        PlayerPrefs.SetInt("unlock_level", unlockLevel);
        var map = Scenes.Map();
        Engine.Run(0.02f);
        return map;
    }

    [Theory]
    [InlineData(1, 0)]
    [InlineData(10, -1300)]
    [InlineData(25, -2000)]
    public void MapScrollsToTheNextLevelWithinItsContent(int unlockLevel, float y)
    {
        // Content y is 0 at level 1, -1300 at level 10 and -2000 at level 25.
        Assert.Equal(y, Open(unlockLevel).content.anchoredPosition.y);
    }

    [Theory]
    [InlineData(6, 0, 0, true)]
    [InlineData(15, 0, 0, true)]
    [InlineData(7, 0, 0, false)]
    [InlineData(6, 1, 0, false)]
    [InlineData(6, 0, 1000, false)]
    public void MapAsksForARatingWhenDue(int unlockLevel, int rated, int secondsSinceAsk, bool asked)
    {
        PlayerPrefs.SetInt("rated", rated);
        // A zero leaves ask_rate_time unset.
        if (secondsSinceAsk > 0) PlayerPrefs.SetInt("ask_rate_time", CUtils.GetCurrentTime() - secondsSinceAsk);
        Open(unlockLevel);
        Assert.Equal(asked, DialogController.instance.current is RateDialog);
    }

    [Fact]
    public void RatingYesOpensTheStoreAndStopsAsking()
    {
        Open(6);
        ((RateDialog)DialogController.instance.current).OnYesClick();
        // The store link is logged, and reopening the map then shows no dialog.
        Assert.Contains("0.02 open market://details?id=com.example.game", Engine.log);
        Open(6);
        Assert.Null(DialogController.instance.current);
    }

    [Fact]
    public void RatingNoRecordsTheAsk()
    {
        Open(6);
        ((RateDialog)DialogController.instance.current).OnNoClick();
        Assert.Null(DialogController.instance.current);
        // Saves the ask time within one second of now.
        Assert.InRange(CUtils.GetCurrentTime() - Bravivio.Utils.GetAskRateTime(), 0, 1);
    }

    [Fact]
    public void OpenShopShowsTheFirstTabInPlaceOfTheDialogShown()
    {
        var map = Open(6);
        // The shop opens on its first tab and replaces the rating dialog.
        map.OpenShop();
        Engine.Run(0.02f);
        var tabs = DialogController.instance.current.GetComponent<TabBehaviour>().contents;
        Assert.True(tabs.GetChild(0).gameObject.activeSelf && !tabs.GetChild(1).gameObject.activeSelf);
        Assert.Null(GameObject.Find("RateDialog"));
    }
}
