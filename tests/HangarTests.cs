/*
 * Drives the hangar: browsing the planes, buying with the saved money, raising a plane's levels
 * and wiping the saved data. Results are read from PlayerPrefs and from the shown texts and bars.
 */
using UnityEngine;
using Xunit;
using static Play;

public class HangarTests
{
    [Fact]
    public void BrowsingWrapsAndShowsThePlane()
    {
        Run(Hangar, "click Prev", "run 1");
        // Prev from the first plane wraps to Plane2, and Next goes back to Plane1, so two planes
        // are listed.
        Assert.Null(Find("Plane1"));
        Assert.True(Find("Plane2"));
        Assert.Equal("$300000", Text("Fiyat"));
        Assert.Equal("$200000", Text("MoneyFloat"));
        Assert.Equal(2, PlayerPrefs.GetInt("id"));
        Assert.Equal(150 / 200f * 0.2f, Scale("txtr1").x, 4);

        Do("click Next");
        Assert.True(Find("Plane1"));
        Assert.Null(Find("Plane2"));
        Assert.Equal(1, PlayerPrefs.GetInt("id"));
    }

    [Fact]
    public void BuyingTakesThePriceThenFlies()
    {
        Run(Hangar, "click FlyBuy", "run 0.1");
        // Plane 1 costs 50000 of the starting 200000, and buying it saves the levels 1.1111 under
        // its id.
        Assert.Equal(150000, PlayerPrefs.GetFloat("Money"));
        Assert.Equal(1.1111f, PlayerPrefs.GetFloat("1"));
        Assert.Equal("Fly", Text("FlyBuy"));
        Assert.True(Find("UpgradeButton"));

        Do("click FlyBuy", "run 0.1");
        Assert.Equal("Survive", Application.loadedLevelName);
    }

    [Fact]
    public void WithoutEnoughMoneyNothingIsBoughtAndKeyKWipes()
    {
        Run(Hangar, "click Next", "click FlyBuy", "run 1.9");
        // Short of money, the price stays red for about two seconds and then turns white again.
        Assert.Equal(Color.red, Find("Fiyat").guiText.color);
        Assert.Equal(200000, PlayerPrefs.GetFloat("Money"));
        Assert.False(PlayerPrefs.HasKey("2"));
        Assert.Null(Find("UpgradeButton"));
        Do("run 0.2");
        Assert.Equal(Color.white, Find("Fiyat").guiText.color);

        Do("key k", "run 0.02");
        Assert.Empty(PlayerPrefs.saved);
    }

    [Fact]
    public void UpgradesRaiseTheSavedLevels()
    {
        Run(Hangar, "click FlyBuy", "run 0.1", "click UpgradeButton", "click DamageUp", "click DamageUp", "click SpeedUp", "run 1");
        // From 1.1111, SpeedUp raised the first digit and the two DamageUp clicks raised the
        // fourth, giving 1.2113; the damage bar shows 10 × 1.08 out of 200, scaled to 0.2.
        Assert.Equal(1.2113f, PlayerPrefs.GetFloat("1"), 4);
        Assert.Equal(10 * 1.08f / 200 * 0.2f, Scale("txtr4").x, 4);
        Do("click Close");
        Assert.Null(Find("SpeedUp"));

        Do("click FlyBuy", "run 0.1");
        Assert.Equal("1080", Text("Speed"));
    }

    [Fact]
    public void ADigitAtNineStaysAndTheOthersKeep()
    {
        Run(Hangar, "click FlyBuy", "click UpgradeButton", "run 0.02");
        PlayerPrefs.SetFloat("1", 1.9189f);
        Do("click SpeedUp", "click DamageUp");
        // SpeedUp and DamageUp leave their digits at 9, while ArmorUp still lifts the third digit
        // from 8 to 9.
        Assert.Equal(1.9189f, PlayerPrefs.GetFloat("1"), 4);
        Do("click ArmorUp");
        Assert.Equal(1.9199f, PlayerPrefs.GetFloat("1"), 4);
    }
}
