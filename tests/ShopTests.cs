/*
 * Checks the environment shop: choosing an entry shows it alone with its title and buy label,
 * buying needs at least the price and spends it, unlocks and equips, an unlocked entry is equipped
 * instead of bought, and the first-run balance of 1500 is given once. Each test opens the shop by
 * turning environment_window on.
 */
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
    static void OpenShop()
    {
        Run("active environment_window on");
    }

    [Fact]
    public void ChoosingAnEnvironmentShowsItAloneWithItsTitleAndLabel()
    {
        OpenShop();
        // With nothing saved, the first run gives the 1500 points shown here.
        Assert.Equal(": 1500", TextOf("total_points_text"));
        Assert.Equal("equipped", TextureOf("btn_buy"));
        Run("click btn_room");
        Assert.Equal(new[] { "room" }, ShownEnvironments());
        Assert.Equal("title_room", TextureOf("bar_title"));
        // Room is locked, so the label shows its price of 1000, which leaves 500 once bought.
        Assert.Equal("price_1000", TextureOf("btn_buy"));
        Run("escape");
        Assert.False(Obj("environment_window").active);
        Assert.True(Obj("shop_window").active);
    }

    [Fact]
    public void BuyingSpendsThePointsUnlocksAndEquips()
    {
        OpenShop();
        Run("click btn_room", "click btn_buy");
        Assert.Equal(500, PlayerPrefs.GetInt("total_points"));
        Assert.Equal(1, PlayerPrefs.GetInt("is environment unlock1"));
        Assert.Equal(1, PlayerPrefs.GetInt("current environment selected"));
        Assert.Equal("equipped", TextureOf("btn_buy"));
        Assert.Equal(": 500", TextOf("total_points_text"));
    }

    [Fact]
    public void BuyingNeedsAtLeastThePrice()
    {
        // Marks the first run as done, so the 1499 set next stays.
        PlayerPrefs.SetInt("is_firs", 1);
        PlayerPrefs.SetInt("total_points", 1499);
        OpenShop();
        Run("click btn_home", "click btn_buy");
        Assert.True(Obj("not_enough_money_window").active);
        Assert.Equal(0, PlayerPrefs.GetInt("is environment unlock2"));
        PlayerPrefs.SetInt("total_points", 1500);
        // Restarts with saved values kept, now holding exactly the price.
        Host.Start();
        OpenShop();
        Run("click btn_home", "click btn_buy");
        Assert.False(Obj("not_enough_money_window").active);
        Assert.Equal(1, PlayerPrefs.GetInt("is environment unlock2"));
        Assert.Equal(0, PlayerPrefs.GetInt("total_points"));
    }

    [Fact]
    public void AnUnlockedEnvironmentIsEquippedNotBoughtAgain()
    {
        OpenShop();
        Run("click btn_room", "click btn_buy", "click btn_stage");
        // Stage is unlocked but not equipped, so it shows select and buying only equips it.
        Assert.Equal("select", TextureOf("btn_buy"));
        Run("click btn_buy");
        Assert.Equal("equipped", TextureOf("btn_buy"));
        Assert.Equal(0, PlayerPrefs.GetInt("current environment selected"));
        // Buying an equipped entry changes neither the selection nor the balance.
        Run("click btn_buy");
        Assert.Equal(0, PlayerPrefs.GetInt("current environment selected"));
        Assert.Equal(500, PlayerPrefs.GetInt("total_points"));
    }

    [Fact]
    public void TheFirstRunSeedRunsOnce()
    {
        OpenShop();
        Run("click btn_room", "click btn_buy");
        Host.Start();
        OpenShop();
        // The restart keeps the 500 left after buying, so the 1500 seed was not given again.
        Assert.Equal(": 500", TextOf("total_points_text"));
        Assert.Equal(1, PlayerPrefs.GetInt("is environment unlock1"));
        Assert.Equal("select", TextureOf("btn_buy"));
    }
}
