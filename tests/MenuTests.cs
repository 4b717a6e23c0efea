/*
 * These tests check the scenes around the levels. They cover the splash screen's loading text, the
 * menu windows, the buttons that load other scenes, the back button and Android back key, world
 * selection, and the level lists that reopen on the page of the last level picked. Scenes are
 * started by index: 0 is the splash, 46 the menu, 1 season selection, 42 credits, 48 the social
 * window, 2 the trial list, 47 the toon list and 49 the magical list.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void LoadingTextCyclesThenMenuLoadsAfterSixSeconds()
    {
        // The text gains one dot per step up to four, by 1.8 s, and is back to one dot by 2.1 s.
        Game.Start(0);
        LoadingScript loading = Game.Find<LoadingScript>();
        Assert.Equal("Initialising.", loading.LoadingText.text);
        Host.Run(1.8f);
        Assert.Equal("Initialising....", loading.LoadingText.text);
        Host.Run(0.3f);
        Assert.Equal("Initialising.", loading.LoadingText.text);
        // The scene is still "Loading" at 5.9 s and has become "Menu" by 6.1 s.
        Host.Run(3.8f);
        Assert.Equal("Loading", Game.Scene);
        Host.Run(0.2f);
        Assert.Equal("Menu", Game.Scene);
    }

    [Fact]
    public void MenuWindowsOpenAndCloseAndYesQuits()
    {
        Game.Start(46);
        MenuScript menu = MenuScript.MenuControlor;
        Assert.True(menu.MainCanvas.enabled);
        Assert.False(menu.ShopCanvas.enabled || menu.QuitWindow.enabled || menu.GiftCanvas.enabled);

        // Opening the shop hides the main canvas and the play animation, and cancelling brings
        // both back.
        menu.ShopFun();
        Assert.True(menu.ShopCanvas.enabled);
        Assert.False(menu.MainCanvas.enabled || menu.PlayAnim.activeSelf);
        menu.ShopCancleFun();
        Assert.True(menu.MainCanvas.enabled && menu.PlayAnim.activeSelf);
        Assert.False(menu.ShopCanvas.enabled);

        menu.ShopFun();
        // The gift window can open from the shop, and closing it returns to the main canvas, not
        // the shop.
        menu.GiftFun();
        Assert.True(menu.GiftCanvas.enabled);
        Assert.False(menu.ShopCanvas.enabled || menu.MainCanvas.enabled);
        menu.StopGiftFun();
        Assert.True(menu.MainCanvas.enabled && menu.PlayAnim.activeSelf);
        Assert.False(menu.GiftCanvas.enabled);

        // The quit window shows the crying baby and the left animation and hides the cross
        // animation. NoButton reverses all of that.
        menu.Quitmenu();
        Assert.True(menu.QuitWindow.enabled && menu.CryingBaby.activeSelf && menu.LeftBAnim.activeSelf);
        Assert.False(menu.MainCanvas.enabled || menu.CrossBAnim.activeSelf);
        menu.NoButton();
        Assert.True(menu.MainCanvas.enabled && menu.CrossBAnim.activeSelf && menu.PlayAnim.activeSelf);
        Assert.False(menu.QuitWindow.enabled || menu.CryingBaby.activeSelf);

        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        // The quitting event is hooked only around the call, so it shows that yesButton asks the
        // application to quit.
        menu.yesButton();
        Application.quitting -= onQuit;
        Assert.True(quit);
    }

    [Theory]
    [InlineData("StartGame", "SeasonSelectionWindow")]
    [InlineData("FBButton", "FaceBookWindow")]
    [InlineData("LoadCreditMenu", "CreditScene")]
    public void MenuButtonsLoadTheirScenes(string handler, string scene)
    {
        Game.Start(46);
        Game.Press(handler, MenuScript.MenuControlor);
        Assert.Equal(scene, Game.Scene);
    }

    [Fact]
    public void BackButtonsAndAndroidBackKeyReturnToMenu()
    {
        // Credits, the social window and season selection each return to the menu two ways: by
        // their own back handler, where season selection uses cancleButton and the others
        // Quitmenu, and by the Android back key.
        foreach (int index in new[] { 42, 48, 1 })
        {
            Game.Start(index);
            MonoBehaviour back = index == 42 ? Game.Find<CreditMenuScript>() : index == 48 ? (MonoBehaviour)Game.Find<FBbackButton>() : Game.Find<SeasonSelectionScript>();
            Game.Press(index == 1 ? "cancleButton" : "Quitmenu", back);
            Assert.Equal("Menu", Game.Scene);

            Game.Start(index);
            Application.platform = RuntimePlatform.Android;
            Input.SetKey(KeyCode.Escape, true);
            Host.Frame(0.02f);
            Assert.Equal("Menu", Game.Scene);
        }
        // Still held in the menu: only a new press opens the quit window there, once.
        Host.Run(0.1f);
        Assert.False(MenuScript.MenuControlor.QuitWindow.enabled);
        Input.SetKey(KeyCode.Escape, false);
        // Releasing and pressing again opens the quit window, and the single ClickSound shows it
        // opened once.
        Input.SetKey(KeyCode.Escape, true);
        Host.Run(0.1f);
        Assert.True(MenuScript.MenuControlor.QuitWindow.enabled);
        Assert.False(MenuScript.MenuControlor.MainCanvas.enabled);
        Assert.Equal(1, Game.Clones("ClickSound"));
    }

    [Fact]
    public void BackKeyActsOnlyOnAndroidAndOnlyInItsOwnScene()
    {
        // On a platform other than Android, the held key leaves the season scene in place.
        Game.Start(1);
        Input.SetKey(KeyCode.Escape, true);
        Host.Frame(0.02f);
        Assert.Equal(1, Game.Index);

        // MagicalLoadSave also sits in the Magical World levels, where the key does nothing.
        Game.Start(50);
        Application.platform = RuntimePlatform.Android;
        Input.SetKey(KeyCode.Escape, true);
        Host.Run(0.1f);
        Assert.Equal(50, Game.Index);

        Game.Start(49);
        Application.platform = RuntimePlatform.Android;
        Input.SetKey(KeyCode.Escape, true);
        Host.Frame(0.02f);
        // In the magical level list the key leads back to season selection, index 1.
        Assert.Equal(1, Game.Index);
        // Held on, it does not go on through the world selection to the menu.
        Host.Run(0.1f);
        Assert.Equal(1, Game.Index);
    }

    [Theory]
    [InlineData("MagicalWorldFun", "MagicalWorld")]
    [InlineData("ToonWorldFun", "ToonWorld")]
    [InlineData("TrialWorldFun", "TrialWorld")]
    [InlineData("soundFun", "SeasonSelectionWindow")]
    public void WorldButtonsLoadTheirWorlds(string handler, string scene)
    {
        Game.Start(1);
        Game.Press(handler, Game.Find<SeasonSelectionScript>());
        Assert.Equal(scene, Game.Scene);
        // soundFun keeps season selection open and only plays a click.
        if (handler == "soundFun")
        {
            Assert.Equal(1, Game.Clones("ClickSound"));
        }
    }

    /// <summary>Each level button loads its level and saves its page, which the list reopens on.</summary>
    static void CheckLevelButtons(int listScene, int first, int last, Func<int, MonoBehaviour> buttons, int offset)
    {
        for (int n = first; n <= last; n++)
        {
            Game.Start(listScene);
            Game.Press("Button" + n, buttons(n));
            Assert.Equal(n + offset, Game.Index);
            // The list is reopened with its saved data kept, so the page saved by the press can be
            // read back.
            Game.Start(listScene, true);
            // Buttons 1 to 12 sit on page 0, 13 to 25 on page 1 and the rest on page 2. For
            // example, button 13 reopens on page 1.
            Assert.Equal(n <= 12 ? 0 : n <= 25 ? 1 : 2, ScrollSnapRect.control.PageNo);
        }
    }

    [Fact]
    public void ToonWorldButtonsSavePageAndLoadLevelIndexPlusTwo()
    {
        // Toon buttons 1 to 26 belong to ButtonSelection and 27 to 39 to ButtonSelection1. Button
        // n loads index n + 2, so button 39 loads 41.
        CheckLevelButtons(47, 1, 39, n => n <= 26 ? Game.Find<ButtonSelection>() : (MonoBehaviour)Game.Find<ButtonSelection1>(), 2);
    }

    [Fact]
    public void MagicalWorldButtonsSavePageAndLoadLevelIndexPlusFortyNine()
    {
        // Magical button n loads n + 49, so button 1 is index 50 and button 26 is index 75.
        CheckLevelButtons(49, 1, 26, n => Game.Find<MagicalButtonSelection>(), 49);
    }

    [Fact]
    public void TrialButtonsLoadTrialLevels()
    {
        for (int n = 1; n <= 3; n++)
        {
            Game.Start(2);
            Game.Press("Button" + n, Game.Find<TrialButtonSelection>());
            // Trial buttons 1 to 3 load indexes 43 to 45.
            Assert.Equal(42 + n, Game.Index);
        }
    }

    [Fact]
    public void LevelListReopensOnThePageOfTheLastLevelPicked()
    {
        Game.Start(47);
        // A fresh list opens at the first page.
        Assert.Equal(0f, Game.Find<UnityEngine.UI.ScrollRect>().horizontalNormalizedPosition);
        Game.Press("Button13", Game.Find<ButtonSelection>());
        Host.Frame(0.02f);
        Game.Press("LoadMainMenu", GM.instance);
        Host.Frame(0.02f);
        Assert.Equal("ToonWorld", Game.Scene);
        Assert.Equal(1, ScrollSnapRect.control.PageNo);
        // With three pages, page 1 sits at 1 / (3 − 1) = 0.5 of the horizontal scroll.
        Assert.Equal(0.5f, Game.Find<UnityEngine.UI.ScrollRect>().horizontalNormalizedPosition);
    }
}
