/*
 * Checks the flight HUD through Play's commands: pausing, cycling the camera views, the throttle
 * and steering sticks, the machine gun, the lock-on warning and the score popup.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class HudTests
{
    static Transform Camera => Find("Main Camera").transform;

    [Fact]
    public void PauseStopsTimeAndResumes()
    {
        Run(Survive, "run 1.1", "click Pause");
        // Pausing freezes time and blurs the camera, and Resume undoes both and brings the Pause
        // button back.
        Assert.Equal(0, Time.timeScale);
        Assert.True(Get<Blur>("Main Camera").enabled);
        Assert.True(Find("Resume"));
        Assert.Null(Find("Pause"));

        Do("click Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Get<Blur>("Main Camera").enabled);
        Assert.True(Find("Pause"));
    }

    [Fact]
    public void CameraCyclesItsViews()
    {
        Run(Survive, "run 1.1");
        Assert.Equal(1, MainCamera.C);
        Assert.False(Get<Blur>("Main Camera").enabled);
        // Each press and release of c advances the view once: view 2 sits at the cockpit, view 3
        // trails more than 20 behind, and a touch at this spot returns to view 1.
        Do("key c", "run 0.04", "key c");
        Assert.Equal(2, MainCamera.C);
        Assert.Equal(Find("Cocpit").transform.position.z, Camera.position.z, 3);
        Do("key c", "run 0.02", "key c", "run 1");
        Assert.Equal(3, MainCamera.C);
        Assert.True(Find("Main").transform.position.z - Camera.position.z > 20);
        Do("touch 1216 576", "run 0.1");
        Assert.Equal(1, MainCamera.C);
    }

    [Fact]
    public void SticksSetThrottleAndRudder()
    {
        Run(Survive, "run 1", "touch 230 400", "run 0.1");
        // Holding the throttle adds 31 to the shown speed within 0.1 s, and lifting the finger
        // drops it back to 1000.
        Assert.Equal("1031", Text("Speed"));
        Do("touch", "run 0.1");
        Assert.Equal("1000", Text("Speed"));

        Do("touch 900 300 10 0", "run 0.1");
        Assert.Equal(40 / 128f, Get<Joystick>("Stick").sonuc.x, 4);
        Assert.Equal(30 / 128f, Rudder.dl, 4);
        // FlyScript reads the same rudder value the stick produced.
        Assert.Equal(Rudder.dl, FlyScript.Rudder);
        Assert.Equal(836, Get<Joystick>("Stick").joystickRect.x);
    }

    [Fact]
    public void SticksClampToTheirRadiusAndAxis()
    {
        Run(Survive, "run 1", "touch 230 400 0 50", "run 0.2");
        // A drag past the stick's radius clamps the output to 1, and full throttle shows 1100.
        Assert.Equal(1, Get<Joystick>("Throttle").sonuc.y, 4);
        Assert.Equal("1100", Text("Speed"));

        Do("touch", "touch 900 300 30 40", "run 0.2");
        // Only the x axis survives on this stick, so the 30, 40 drag, 50 long, clamps to (1, 0).
        Assert.Equal(new Vector2(1, 0), Get<Joystick>("Stick").sonuc);
    }

    [Fact]
    public void TouchBegunOutsideAStaticStickIsNotTaken()
    {
        Run(Survive, "run 1", "touch 150 400 10 0", "run 0.2");
        // A touch that starts at 150, outside the throttle, is ignored and the speed stays at
        // 1000.
        Assert.Equal(Vector2.zero, Get<Joystick>("Throttle").sonuc);
        Assert.Equal("1000", Text("Speed"));
    }

    [Fact]
    public void MachineGunFiresForward()
    {
        Run(Survive, "key f", "run 0.04");
        Assert.Equal(0, Scale("GunBar").x);
        Do("run 0.31", "key f", "run 0.3");
        var bullets = Engine.objects.Where(o => o.name == "Bullet(Clone)").ToList();
        // Holding f for 0.35 s fires three bullets, each moving at 500 along z from ahead of the
        // plane, while the gun sound plays.
        Assert.Equal(3, bullets.Count);
        Assert.All(bullets, b => Assert.Equal(500, ((Rigidbody)b.GetComponent(typeof(Rigidbody))).velocity.z, 3));
        Assert.True(bullets[0].transform.position.z > Plane.position.z);
        Assert.Equal(0.08f, Scale("GunBar").x);
        Assert.True(Get<AudioSource>("Gun").isPlaying);

        Do("touch 1152 144", "run 0.1");
        // A touch on the fire button adds one more bullet.
        Assert.Equal(4, Engine.objects.Count(o => o.name == "Bullet(Clone)"));

        // Another finger on the screen neither stops key f nor the finger on the button.
        Do("touch", "run 0.2", "key f", "touch 900 300", "run 0.1", "key f", "touch", "run 0.2");
        Assert.Equal(5, Engine.objects.Count(o => o.name == "Bullet(Clone)"));
        // With two touches set directly, the first held on the fire button, the gun still fires
        // over two frames.
        Input.touches = new[] { new Touch { position = new Vector2(1152, 144), phase = TouchPhase.Stationary }, new Touch() };
        Engine.Frame();
        Engine.Frame();
        Assert.Equal(6, Engine.objects.Count(o => o.name == "Bullet(Clone)"));
    }

    [Fact]
    public void LockOnWarningPlaysWhileDangerExists()
    {
        Run(Survive, "spawn Danger", "run 0.1");
        // The warning plays only while a Danger object exists.
        Assert.True(Get<AudioSource>("Warning").isPlaying);
        Do("clear Danger", "run 0.1");
        Assert.False(Get<AudioSource>("Warning").isPlaying);
    }

    [Fact]
    public void ScorePopupRisesThenClears()
    {
        Run(Survive, "send Puan Puan 500", "run 0.5");
        // The popup shows +$500, rises during its first half second and is empty by 1.1 s.
        Assert.Equal("+$500", Text("Puan"));
        Assert.InRange(Find("Puan").transform.position.y, 0.11f, 0.2f);
        Do("run 0.6");
        Assert.Equal("", Text("Puan"));
    }
}
