/*
 * These tests cover the power-up stock. Each power is spent and undone from the full stock on
 * ordinary levels and from the trial stock on trial levels, and an empty count only swaps the
 * buttons. The timed bombardment is followed from start to payout. The stock's survival through
 * save files and restarts is checked, including a save file that cannot be read.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class PowerTests
{
    [Fact]
    public void SavedPowerUpsAreSpentFromTheFullStockAndGivenBackOnUndo()
    {
        Game.Start(50);
        GM gm = GM.instance;
        PowerSaver stock = PowerSaver.PowerControler;
        // Two extra lives take lives from 3 to 5 and the stock from 3 to 2. Both texts, ball icons
        // 4 and 5 and the greyed button follow.
        gm.AddTwoLifeFun();
        Assert.Equal(5, gm.lives);
        Assert.Equal(2, stock.AddTwoLives);
        Assert.Equal("2", stock.AddtwolifepowerBText.text);
        Assert.Equal("2", stock.AddtwolifepowerBText2.text);
        Assert.True(gm.BallIcon4.activeSelf && gm.BallIcon5.activeSelf && gm.AddTwoLifePowerB2.activeSelf);
        Assert.False(gm.AddTwoLifePowerB.activeSelf);
        // Undo takes the lives back, returns the stock and restores the usable button.
        gm.SubtractTwoLifeFun();
        Assert.Equal(3, gm.lives);
        Assert.Equal("3", stock.AddtwolifepowerBText.text);
        Assert.True(gm.AddTwoLifePowerB.activeSelf);
        Assert.False(gm.BallIcon4.activeSelf || gm.AddTwoLifePowerB2.activeSelf);

        // Arming the fireball adds 50000 to the score at once, and undoing it takes the points off
        // again and returns the stock.
        gm.FireBallFun();
        Assert.Equal(50000, gm.score);
        Assert.Equal("50000", gm.ScoreText.text);
        Assert.True(TouchControl1.TC.FireBallBool);
        Assert.Equal("2", stock.FireBallText.text);
        Assert.Equal("2", stock.FireBallText2.text);
        gm.DeniyFireBallFun();
        Assert.False(TouchControl1.TC.FireBallBool);
        Assert.Equal(3, stock.FireBalls);
        Assert.Equal("0", gm.ScoreText.text);
        Assert.True(gm.fireBallPowerB.activeSelf);

        // The bombardment spends one, closes the power canvas and spawns the bombardment object.
        gm.HazardBumbardFun();
        Assert.Equal(2, stock.HazardBumbard);
        Assert.Equal("2", stock.BumbardText2.text);
        Assert.False(gm.PowerCanvas.enabled || gm.BumbardmentpowerB.activeSelf);
        Assert.Equal(1, Game.Clones("HazadiousBumbardment"));
    }

    [Fact]
    public void TrialLevelsSpendTheTrialStockAndEmptyStockOnlySwapsTheButtons()
    {
        // Index 43 is a trial level, so spending and undoing move the trial stock, here from 1 to
        // 0 and back.
        Game.Start(43);
        GM gm = GM.instance;
        TrialPowerSaver stock = TrialPowerSaver.PowerControler;
        stock.FireBalls = 1;
        gm.FireBallFun();
        Assert.Equal(0, stock.FireBalls);
        Assert.Equal(50000, gm.score);
        gm.DeniyFireBallFun();
        Assert.Equal(1, stock.FireBalls);
        Assert.Equal(0, gm.score);
        gm.AddTwoLifeFun();
        gm.SubtractTwoLifeFun();
        Assert.Equal(3, stock.AddTwoLives);

        stock.AddTwoLives = 0;
        stock.FireBalls = 0;
        stock.HazardBumbard = 0;
        // With every trial count at 0, the three calls change no lives, score or spawns. They only
        // swap the usable buttons for the greyed ones and keep the power canvas open.
        gm.AddTwoLifeFun();
        gm.FireBallFun();
        gm.HazardBumbardFun();
        Assert.Equal(3, gm.lives);
        Assert.Equal(0, gm.score);
        Assert.True(gm.AddTwoLifePowerB2.activeSelf && gm.fireBallPowerB2.activeSelf && gm.PowerCanvas.enabled);
        Assert.False(gm.AddTwoLifePowerB.activeSelf || gm.fireBallPowerB.activeSelf || TouchControl1.TC.FireBallBool);
        Assert.Equal(0, Game.Clones("HazadiousBumbardment"));
        // Nothing was taken, so undo gives nothing back.
        gm.SubtractTwoLifeFun();
        gm.DeniyFireBallFun();
        Assert.Equal(3, gm.lives);
        Assert.Equal(0, stock.AddTwoLives);
        Assert.Equal(0, stock.FireBalls);

        // The trial stock is kept in its own file.
        stock.HazardBumbard = 2;
        stock.Save();
        // Index 45 is another trial level and reads the same trial file.
        Game.Start(45, true);
        Assert.Equal(2, TrialPowerSaver.PowerControler.HazardBumbard);
    }

    [Fact]
    public void EmptyFullStockSwapsTheButtonsEveryFrame()
    {
        Game.Start(50);
        PowerSaver.PowerControler.HazardBumbard = 0;
        PowerSaver.PowerControler.FireBalls = 0;
        // On the next frame, zero fireballs and zero bombardments swap the bombardment button and
        // set FireBallBool, while AddTwolifeBool stays off.
        Host.Frame(0.02f);
        Assert.True(GM.instance.BumbardmentpowerB2.activeSelf && GM.instance.FireBallBool);
        Assert.False(GM.instance.BumbardmentpowerB.activeSelf || GM.instance.AddTwolifeBool);
    }

    [Fact]
    public void BombardmentDropsHazardsOneByOneWithShakesThenPays()
    {
        Game.Start(50);
        GM gm = GM.instance;
        // The player keeps control during the bombardment, and a background box appears on the
        // next frame.
        gm.HazardBumbardFun();
        Host.Frame(0.02f);
        Assert.True(TouchControl1.TC.canControl);
        Assert.Equal(1, Game.Clones("Backgorundbox"));
        // The first hazard falls between about 0.9 and 1.1 s, and the shake timer is below 0 just
        // after it. By the second hazard the timer is above 2.5.
        Host.Run(0.9f);
        Assert.Equal(0, Game.Clones("Hazard"));
        Host.Run(0.2f);
        Assert.Equal(1, Game.Clones("Hazard"));
        Assert.True(gm.shakeTime < 0);
        Host.Run(0.5f);
        Assert.Equal(2, Game.Clones("Hazard"));
        Assert.True(gm.shakeTime > 2.5f);
        // Five hazards have fallen by about 3.3 s, and the 50000 points are paid within the next
        // 0.5 s.
        Host.Run(1.7f);
        Assert.Equal(5, Game.Clones("Hazard"));
        Assert.Equal(0, gm.score);
        Host.Run(0.5f);
        Assert.Equal(50000, gm.score);
        Assert.Equal("50000", gm.ScoreText.text);

        HazardScript hazard = Game.Find<HazardScript>();
        float y = hazard.transform.position.y;
        Host.Frame(0.02f);
        Assert.True(hazard.transform.position.y < y);
        // A falling hazard that hits the paddle is removed and leaves one explosion.
        hazard.gameObject.SendMessage("OnCollisionEnter", new Collision(gm.paddle));
        Host.Frame(0.02f);
        Assert.True(hazard == null);
        Assert.Equal(1, Game.Clones("HazardExplosion"));
    }

    [Fact]
    public void PowerStockSurvivesARestartAndGiftsAddToOneCount()
    {
        Game.Start(50);
        PowerSaver.PowerControler.FireBalls = 1;
        PowerSaver.PowerControler.Save();
        // Restarting in the menu with saves kept loads a fireball count of 1, while the other
        // counts show their default of 3.
        Game.Start(46, true);
        PowerSaver stock = PowerSaver.PowerControler;
        PowerTextContainer texts = Game.Find<PowerTextContainer>();
        Assert.Equal(1, stock.FireBalls);
        Assert.Equal("FireBall = 1", texts.fireball.text);
        Assert.Equal("Add Two Live = 3", texts.Addlive.text);
        Assert.Equal("Bombardment = 3", texts.Bombardment.text);

        // Each gift adds one to a single count, so two gifts take the total from 7 to 9. The menu
        // texts catch up on the next frame.
        stock.PowerGifts();
        stock.PowerGifts();
        Assert.Equal(9, stock.FireBalls + stock.AddTwoLives + stock.HazardBumbard);
        Host.Frame(0.02f);
        Assert.Equal("FireBall = " + stock.FireBalls, texts.fireball.text);
        Assert.Equal("Add Two Live = " + stock.AddTwoLives, texts.Addlive.text);

        Game.Start(50, true);
        Assert.Equal("1", PowerSaver.PowerControler.FireBallText.text);
    }

    [Fact]
    public void MalformedPowerSaveKeepsTheDefaults()
    {
        Game.Start(46);
        // The file is cut off mid-value, so the load fails and every count keeps its default of 3.
        File.WriteAllText(Game.Save("PowerSaver.dat"), "{ \"PFireBalls\": ");
        Game.Start(46, true);
        Assert.Equal(3, PowerSaver.PowerControler.FireBalls);
        Assert.Equal(3, PowerSaver.PowerControler.HazardBumbard);
    }
}
