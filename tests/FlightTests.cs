/*
 * Flies the plane through Play's commands and checks its speed, height, tilt steering,
 * calibration, saved levels, dodging, damage, crashing and braking. Each case starts with Run, and
 * every later Do builds on the state its earlier commands left.
 */
using UnityEngine;
using Xunit;
using static Play;

public class FlightTests
{
    [Fact]
    public void PlaneFliesTurnsByTiltAndShowsItsState()
    {
        Run(Survive, "run 1");
        Assert.Equal("1000", Text("Speed"));
        Assert.Equal("100.0", Text("Alt"));
        Assert.Equal(108, Plane.position.z, 1);
        // Full armour shows 0.2, and the 70 armour in the damage case shows 0.14, which fits
        // armour / 100 × 0.2.
        Assert.Equal(0.2f, Scale("Health").x);
        Assert.InRange(Scale("Energy").x, 0.03f, 0.05f);
        Assert.Equal(1.1f, Get<AudioSource>("Plane").pitch, 4);

        Do("tilt 0.5 0 0", "run 0.5");
        // Euler angles read from 0 to 360, so a roll of -1 to -90 degrees shows as 359 down to
        // 270.
        Assert.InRange(Plane.eulerAngles.y, 1, 90);
        Assert.InRange(Plane.eulerAngles.z, 270, 359);
        Assert.True(Plane.position.x > 0);
        Do("tilt 0 0 0", "run 5");
        Assert.InRange(Plane.eulerAngles.z, 355, 360);
    }

    [Fact]
    public void CalibrateStoresTheLevelPose()
    {
        Run(Survive, "tilt 0 0 -0.5", "click :Resync", "run 1");
        // The tilt's third value becomes the level pose, so the plane keeps its start height of
        // 100 instead of climbing or diving.
        Assert.Equal(-0.5f, FlyScript.Calibre);
        Assert.Equal("Calibrated", Text(":Resync"));
        Assert.Equal(Color.gray, Find(":Resync").guiText.color);
        Assert.Equal(100, Plane.position.y, 3);
    }

    [Fact]
    public void LevelsSavedAsDigitsRaiseEachBase()
    {
        Run();
        PlayerPrefs.SetFloat("1", 1.5432f);
        PlayerPrefs.SetInt("id", 1);
        Do(Survive, "run 1");
        // The saved value's digits act as levels, and each asserted value equals its base × (1 +
        // 0.04 × digit): the first digit 5 gives speed 1000 × 1.2 = 1200, the third digit 3 gives
        // armour 112, and the fourth digit 2 gives damage 10 × 1.08 = 10.8.
        Assert.Equal("1200", Text("Speed"));
        Assert.Equal(112, FlyScript.Armor, 3);
        Assert.Equal(58, Get<FlyScript>("Plane").Mvt, 3);
        Assert.Equal(10.8f, FlyScript.dmg, 3);
    }

    [Fact]
    public void SwipeDodgesForOneSecond()
    {
        Run(Survive, "run 3", "touch 900 300 10 0", "run 0.1");
        // The swipe starts a dodge with camera view 3, a sideways velocity of 20 and a roll, and
        // lifting the finger ends it within a second.
        Assert.Equal(3, MainCamera.C);
        Assert.InRange(Scale("Energy").x, 0.01f, 0.02f);
        Assert.Equal(20, Get<Rigidbody>("Plane").velocity.x);
        Assert.InRange(Plane.eulerAngles.z, 180, 359);
        Do("touch", "run 1");
        Assert.Equal(1, MainCamera.C);
        Assert.Equal(0, Get<Rigidbody>("Plane").velocity.x);
    }

    [Fact]
    public void DodgeRefusedWhileOneRunsOrWithLittleEnergy()
    {
        Run(Survive, "run 1.5", "touch 900 300 10 0", "run 0.5");
        // At 1.6 s the energy is still too low, so the swipe leaves the plane at x 0.
        Assert.Equal(0, Plane.position.x);

        // The swipe goes on every frame of the dodge; only the first takes 39 of about 82.
        Do("touch", "run 6.5", "touch 900 300 10 0", "run 0.5");
        Assert.Equal(20, Get<Rigidbody>("Plane").velocity.x);
        Assert.InRange(Scale("Energy").x, 0.078f, 0.2f);
    }

    [Fact]
    public void DamageAndCrashEndTheGame()
    {
        Run(Survive, "send Plane Damage 30");
        Assert.Equal(70, FlyScript.Armor);
        Assert.Equal(0.14f, Scale("Health").x, 4);
        // A ground hit crashes the plane: it stops moving, time freezes and Restart replaces
        // Pause.
        Do("hit Ground", "run 0.1");
        Assert.Equal("Death", Find("Plane").tag);
        Assert.Equal("Explosion", Get<AudioSource>("Plane").lastPlayed.name);
        float z = Plane.position.z;
        Do("run 2");
        Assert.Equal(z, Plane.position.z);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Find("Restart"));
        Assert.Null(Find("Pause"));
    }

    [Fact]
    public void DangerBulletAndRocketHitsKeepTheArmour()
    {
        Run(Survive, "hit Danger", "hit Rocket", "hit Bullet");
        // These three kinds of hit only ricochet and leave all 100 armour.
        Assert.Equal(100, FlyScript.Armor);
        Assert.Equal("Ricochet", Get<AudioSource>("Plane").lastPlayed.name);
    }

    [Fact]
    public void EndScreenIsNotResumed()
    {
        Run(Survive, "send Plane Damage 100", "run 2.1", "click Resume", "run 0.1");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Find("Restart"));
    }

    [Fact]
    public void BrakeSlowsAndShakesTheCamera()
    {
        Run(Survive, "run 1", "click Brake", "run 0.5");
        // The brake drops the shown speed to 600 and shakes the camera, and a second click
        // restores 1000.
        Assert.Equal("600", Text("Speed"));
        Assert.NotEqual(0, Find("Main Camera").transform.position.x);
        Do("click Brake", "run 0.5");
        Assert.Equal("1000", Text("Speed"));
    }
}
