/*
 * Tests level progress by starting a level through Game, setting a score on GM.instance, saving
 * through MagicalLoadSave.Mcontrol and checking the saved file and which lock, button and star
 * objects are active. Passing keepSaves as true lets a run build on progress from earlier runs.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ProgressTests
{
    static void WinAndSave(int level, int score, bool keepSaves)
    {
        Game.Start(level, keepSaves);
        GM.instance.score = score;
        MagicalLoadSave.Mcontrol.Save();
        // Runs 0.04 seconds after the save so the assertions see its effects, such as the
        // MagicalWorld scene.
        Host.Run(0.04f);
    }

    [Fact]
    public void SavedLevelUnlocksTheNextWithStarsByScoreAndCancelGoesBack()
    {
        WinAndSave(50, 90000, false);
        Assert.Equal("MagicalWorld", Game.Scene);
        string save = File.ReadAllText(Game.Save("MPlayerInfo.dat"));
        Assert.Contains("\"b1\":true", save);
        Assert.Contains("\"Score1\":90000", save);
        MagicalLoadSave progress = MagicalLoadSave.Mcontrol;
        Assert.False(progress.Lock[0].activeSelf);
        Assert.True(progress.B2.activeSelf && progress.Star1.activeSelf && progress.Star2.activeSelf);
        Assert.False(progress.Star3.activeSelf || progress.B3.activeSelf);
        Assert.True(progress.Lock[1].activeSelf);

        progress.CancleButton();
        Host.Frame(0.02f);
        Assert.Equal(1, Game.Index);
    }

    [Fact]
    public void LaterLevelsKeepEarlierProgressWithTheirOwnThresholds()
    {
        // The assertions map a level to level number minus 49: 50 is level 1 (Star1–3), 51 is
        // level 2 (Star4–6) and 62 is level 13 (Star37–39).
        WinAndSave(50, 30000, false);
        WinAndSave(51, 100000, true);
        WinAndSave(62, 140000, true);
        // A lower replay keeps the best score and its stars.
        WinAndSave(51, 40000, true);
        MagicalLoadSave progress = MagicalLoadSave.Mcontrol;
        Assert.False(progress.Lock[0].activeSelf || progress.Lock[1].activeSelf || progress.Star1.activeSelf);
        Assert.True(progress.B3.activeSelf && progress.Star4.activeSelf && progress.Star5.activeSelf);
        Assert.False(progress.Star6.activeSelf);
        // Level 13 shows its stars only.
        Assert.True(progress.Star37.activeSelf && progress.Star39.activeSelf && progress.B13.activeSelf == false);
    }

    [Fact]
    public void MalformedProgressFileUnlocksNothing()
    {
        Game.Start(49);
        File.WriteAllText(Game.Save("MPlayerInfo.dat"), "not json");
        // Restarting with keepSaves true makes the load read the corrupted file.
        Game.Start(49, true);
        Assert.True(MagicalLoadSave.Mcontrol.Lock[0].activeSelf);
        Assert.False(MagicalLoadSave.Mcontrol.B2.activeSelf || MagicalLoadSave.Mcontrol.b1);
    }
}
