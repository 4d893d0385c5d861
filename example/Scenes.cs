/*
 * Builds each scene's objects for Engine.Load: Register lists Menu, Hangar, Loading and Survive as
 * build indexes 0 to 3, and Load runs the matching builder. The builders go through Make and its
 * wrappers, which add each object to Engine.objects as it is created, attach scripts and set their
 * public fields directly. Buttons are images whose position and localScale are screen fractions
 * that GUITexture.HitTest checks touches against, and Prefab keeps an object out of the scene.
 */
using UnityEngine;

/// <summary>
/// Builds the four scenes by build index as Unity's editor would lay them out: the objects that the
/// scripts look up, the scripts with their inspector fields, and blank art and sound.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Cleared so a second Start does not append the scenes again.
        Engine.scenes.Clear();
        Engine.scenes.Add(("Menu", Menu));
        Engine.scenes.Add(("Hangar", Hangar));
        Engine.scenes.Add(("Loading", () => Make("Loading").AddComponent<Loading>()));
        Engine.scenes.Add(("Survive", Survive));
    }

    static void Menu()
    {
        Button<ClickLoad>("Hangar", 0.5f, 0.6f).i = 1;
        Button<SurviveClick>("Survive", 0.5f, 0.45f);
        Button<LoadTuto>("Tutorial", 0.5f, 0.3f);
        Button<MusicGuı>("Music", 0.9f, 0.1f);
        Make("Mist").AddComponent<Mist>();
        Label("Title", "Hangar  Survive  Tutorial", 0.5f, 0.85f).gameObject.AddComponent<Text>().yukseklikOran = 0.08f;
    }

    static void Hangar()
    {
        var hangar = Make("HangarMenu").AddComponent<HangarMenu>();
        // The planes are children of HangarMenu; the arguments fill PlaneInMenu's id, spd, mvt,
        // arm, dmg and fiyat in that order.
        Plane("Plane1", hangar.transform, 1, 100, 50, 100, 10, 50000);
        Plane("Plane2", hangar.transform, 2, 150, 70, 150, 20, 300000);
        hangar.txtr1 = Image("txtr1", 0.2f, 0.4f, 0, 0.03f).transform;
        hangar.txtr2 = Image("txtr2", 0.2f, 0.35f, 0, 0.03f).transform;
        hangar.txtr3 = Image("txtr3", 0.2f, 0.3f, 0, 0.03f).transform;
        hangar.txtr4 = Image("txtr4", 0.2f, 0.25f, 0, 0.03f).transform;
        Label("Fiyat", "", 0.5f, 0.2f);
        Label("MoneyFloat", "", 0.85f, 0.95f);
        Label("FlyBuy", "", 0.5f, 0.1f).gameObject.AddComponent<FlyBuy>();
        // Next and Prev share NextButton and differ only in reverse.
        Button<NextButton>("Next", 0.9f, 0.5f).reverse = 1;
        Button<NextButton>("Prev", 0.1f, 0.5f).reverse = -1;
        Button<OpenUpg>("UpgradeButton", 0.7f, 0.1f, Make("Upgrade").transform);
        // The upgrade buttons are children of this panel, so UpgradeMenu.Update shows them only
        // while UpgradeMenu.Menu is set, which OpenUpg sets on a click.
        var panel = Make("UpgradeGui").AddComponent<UpgradeMenu>().transform;
        Button<SpeedUp>("SpeedUp", 0.8f, 0.7f, panel);
        Button<MoveUp>("MoveUp", 0.8f, 0.6f, panel);
        Button<ArmorUp>("ArmorUp", 0.8f, 0.5f, panel);
        Button<DamageUp>("DamageUp", 0.8f, 0.4f, panel);
        Button<CloseUpg>("Close", 0.8f, 0.3f, panel);
        Button<MainMenu>("Back", 0.1f, 0.9f);
    }

    static void Survive()
    {
        // Program's hit command sends OnCollisionEnter to the object named Plane.
        var plane = Make("Plane", null, 0, 100, 0);
        plane.tag = "Player";
        var fly = plane.AddComponent<FlyScript>();
        fly.Hiz = 100;
        fly.Zirh = 100;
        fly.DMG = 10;
        fly.Mvt = 50;
        fly.Exp = new AudioClip { name = "Explosion" };
        fly.Richoc = new AudioClip { name = "Ricochet" };
        // With this Rigidbody, Engine.Frame moves the plane by its velocity in each frame while
        // time runs.
        plane.AddComponent<Rigidbody>();
        plane.AddComponent<AudioSource>().clip = new AudioClip { name = "Engine" };
        Make("Main", plane.transform, 0, 3, -12);
        Make("Cocpit", plane.transform, 0, 1, 2);
        var gun = Make("Gun", plane.transform, 0, -1, 4);
        // The bullet stays out of the scene; Object.Instantiate copies it with its Rigidbody and
        // Mermi.
        var bullet = Prefab("Bullet", "Bullet");
        bullet.AddComponent<Rigidbody>();
        bullet.AddComponent<Mermi>();
        gun.AddComponent<MachineGun>().Bullet = bullet;
        gun.AddComponent<AudioSource>().clip = new AudioClip { name = "Gunfire" };
        // At (0, 103, -12), the camera starts where the plane's Main child is: (0, 100, 0) + (0,
        // 3, -12).
        var camera = Make("Main Camera", null, 0, 103, -12);
        camera.AddComponent<MainCamera>();
        camera.AddComponent<Blur>();
        Image("Health", 0.4f, 0.95f, 0.2f, 0.03f);
        Image("Energy", 0.6f, 0.95f, 0, 0.03f);
        Image("machinegun", 0.9f, 0.2f, 0.1f, 0.15f);
        Image("GunBar", 0.9f, 0.1f, 0.08f, 0.02f);
        Image("cam", 0.95f, 0.8f, 0.06f, 0.1f);
        Label("Speed", "", 0.1f, 0.95f);
        Label("Alt", "", 0.2f, 0.95f);
        Label(":Resync", ":Resync", 0.5f, 0.85f).gameObject.AddComponent<Calibrate>();
        Button<Brake>("Brake", 0.75f, 0.2f);
        // Hud and PauseMenu are children of GUILayer, so Find sees their buttons only while both
        // GUILayer and their own parent are active.
        var layer = Make("GUILayer").AddComponent<GamePause>().transform;
        Button<PauseClick>("Pause", 0.95f, 0.95f, Make("Hud", layer).transform);
        var paused = Make("PauseMenu", layer).transform;
        Button<PauseClick>("Resume", 0.5f, 0.6f, paused);
        Button<REstart>("Restart", 0.5f, 0.5f, paused);
        Button<MainMenu>("Menu", 0.5f, 0.4f, paused);
        Stick("Throttle", 0, HareketModu.SadeceY, false);
        Stick("Stick", 1, HareketModu.SadeceX, true);
        var warning = Make("Warning");
        warning.AddComponent<AudioSource>().clip = new AudioClip { name = "Warning" };
        warning.AddComponent<LockOnSound>();
        Label("Puan", "", 0.5f, 0.1f).gameObject.AddComponent<PuanVer>();
        Make("Level").AddComponent<LevelManager>();
    }

    /// <summary>
    /// The position is set after the parent, so x, y and z are relative to that parent, or world
    /// values when it is null.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
    {
        var o = new GameObject(name);
        o.transform.parent = parent;
        o.transform.localPosition = new Vector3(x, y, z);
        return o;
    }

    // An object kept out of the scene, to be copied or run into.
    public static GameObject Prefab(string name, string tag)
    {
        // It is taken out of Engine.objects at once, so Find, tag searches and the frame loop
        // never see it, yet it can still be copied or passed in a Collision.
        var o = new GameObject(name) { tag = tag };
        Engine.objects.Remove(o);
        return o;
    }

    static GUIText Label(string name, string text, float x, float y)
    {
        var label = Make(name, null, x, y).AddComponent<GUIText>();
        label.text = text;
        return label;
    }

    static GUITexture Image(string name, float x, float y, float width, float height, Transform parent = null)
    {
        var image = Make(name, parent, x, y).AddComponent<GUITexture>();
        image.transform.localScale = new Vector3(width, height, 1);
        return image;
    }

    /// <summary>
    /// Every button is 0.1 by 0.08 of the screen: one at (0.5, 0.6) on 1280 x 720 takes touches
    /// from x 576 to 704 and y 403.2 to 460.8.
    /// </summary>
    static T Button<T>(string name, float x, float y, Transform parent = null) where T : MonoBehaviour, new() =>
        Image(name, x, y, 0.1f, 0.08f, parent).gameObject.AddComponent<T>();

    static void Plane(string name, Transform hangar, float id, float spd, float mvt, float arm, float dmg, float fiyat)
    {
        var plane = Make(name, hangar).AddComponent<PlaneInMenu>();
        plane.id = id;
        plane.spd = spd;
        plane.mvt = mvt;
        plane.arm = arm;
        plane.dmg = dmg;
        plane.fiyat = fiyat;
    }

    static void Stick(string name, int id, HareketModu axis, bool dynamic)
    {
        var stick = Make(name).AddComponent<Joystick>();
        // A blank Texture2D; the stub GUI.DrawTexture draws nothing with it.
        stick.joystickTexture = new Texture2D();
        stick.id = id;
        stick.hareketEkseni = axis;
        stick.referansNoktasi = ReferansNoktasi.SolAlt;
        stick.dinamikKonumlandir = dynamic;
    }
}
