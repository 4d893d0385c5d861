/*
 * Drives the hangar screen: it shows one child plane at a time, shows that plane's stats and
 * price, and lets the player buy it with a balance kept in PlayerPrefs. Planer turns on child no
 * and sends it MS, and the plane replies through RV, which fills the stat fields. Update then
 * eases four bar transforms toward those stats and writes the price and balance. It also switches
 * the FlyBuy label and the Upgrade child by whether a PlayerPrefs key named after id exists, and
 * Buy creates that key after taking the money.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class HangarMenu : MonoBehaviour
{
    /// <summary>
    /// Index of the plane child on show; NextButton shifts it before calling Planer, which wraps
    /// it.
    /// </summary>
    [NonSerialized] public static int no;
    float id;
    float spd;
    float mvt;
    float arm;
    float dmg;
    float fiyat;
    public Transform txtr1;
    public Transform txtr2;
    public Transform txtr3;
    public Transform txtr4;


    public virtual void Start()
    {
        Time.timeScale = 1;
        // The first run grants a starting balance of 200000.
        if (!PlayerPrefs.HasKey("Money")) PlayerPrefs.SetFloat("Money", 200000);
        no = 0;
        Planer();
    }

    public virtual void Update()
    {
        // Pressing k deletes all PlayerPrefs keys, including Money and every owned plane.
        if (Input.GetKeyDown("k")) PlayerPrefs.DeleteAll();

        Vector3 scale1 = txtr1.localScale;
        // Each bar's x scale eases toward stat/200*0.2, so a stat of 100 aims at 0.1; a factor of
        // 10*deltaTime closes most of the gap within a few frames.
        scale1.x = Mathf.Lerp(txtr1.localScale.x, spd / 200 * 0.2f, 10 * Time.deltaTime);
        txtr1.localScale = scale1;
        Vector3 scale2 = txtr2.localScale;
        scale2.x = Mathf.Lerp(txtr2.localScale.x, mvt / 200 * 0.2f, 10 * Time.deltaTime);
        txtr2.localScale = scale2;
        Vector3 scale3 = txtr3.localScale;
        scale3.x = Mathf.Lerp(txtr3.localScale.x, arm / 200 * 0.2f, 10 * Time.deltaTime);
        txtr3.localScale = scale3;
        Vector3 scale4 = txtr4.localScale;
        scale4.x = Mathf.Lerp(txtr4.localScale.x, dmg / 200 * 0.2f, 10 * Time.deltaTime);
        txtr4.localScale = scale4;


        GameObject.Find("Fiyat").guiText.text = (String) RuntimeServices.op_Addition("$", fiyat.ToString("0"));

        // Ownership is the existence of a key named after the plane's id, for example "3"; owned
        // planes show Fly and the upgrade button and pass their id to UpgradeMenu.Pid.
        if (PlayerPrefs.HasKey(id.ToString()))
        {
            GameObject.Find("FlyBuy").guiText.text = "Fly";
            GameObject.Find("Upgrade").transform.GetChild(0).gameObject.SetActive(true);
            UpgradeMenu.Pid = id;
        }
        else
        {
            GameObject.Find("FlyBuy").guiText.text = "Buy";
            GameObject.Find("Upgrade").transform.GetChild(0).gameObject.SetActive(false);
        }

        GameObject.Find("MoneyFloat").guiText.text =
            (String) RuntimeServices.op_Addition("$", PlayerPrefs.GetFloat("Money").ToString());
    }

    /// <summary>
    /// Wraps no in both directions first, so with 4 children -1 becomes 3 and 4 becomes 0, then
    /// enables only that child and sends it MS so it reports back through RV.
    /// </summary>
    public virtual void Planer()
    {
        if (no < 0) no = transform.childCount - 1;
        if (no == transform.childCount) no = 0;
        for (int i = 0; i < transform.childCount; i++)
            if (i != no) transform.GetChild(i).gameObject.SetActive(false);
            else
            {
                transform.GetChild(i).gameObject.SetActive(true);
                transform.GetChild(i).gameObject.SendMessage("MS");
            }
    }

    /// <summary>
    /// Receives [spd, mvt, arm, dmg, price, id] from PlaneInMenu.MS, in that order.
    /// </summary>
    public virtual void RV(float[] a)
    {
        spd = a[0];
        mvt = a[1];
        arm = a[2];
        dmg = a[3];
        fiyat = a[4];
        id = a[5];

        // The saved value has the form 1.abcd, one digit per upgrade level, and times 10000 minus
        // 10000 gives abcd; 1.1111 gives 1111. For an unowned plane GetFloat returns 0, every
        // level comes out 0, and dmg is scaled by 0.96.
        float stored = PlayerPrefs.GetFloat(id.ToString());
        stored = stored * 10000 - 10000;

        // Rounding removes the float error, because 1.1111f * 10000 is not exactly 11111.
        stored = Mathf.Round(stored);
        // Digits come off from the right: 1234 gives dmg level 4, arm 3, mvt 2 and spd 1.
        float dmgLevel = stored % 10;
        float armLevel = (stored % 100 - dmgLevel) / 10;
        float mvtLevel = (stored % 1000 - armLevel * 10 - dmgLevel) / 100;
        float spdLevel = (stored % 10000 - mvtLevel * 100 - armLevel * 10 - dmgLevel) / 1000;
        spd += 0 * (spdLevel - 1);
        mvt += 0 * (mvtLevel - 1);
        arm += 0 * (armLevel - 1);
        // Each damage level above 1 adds 4% of the base damage, so level 3 gives dmg*1.08.
        dmg += 0.04f * (dmgLevel - 1) * dmg;
        // Saves the selected plane's id under the key id as an int, cutting off any fraction.
        PlayerPrefs.SetInt("id", (int) a[5]);
        print(PlayerPrefs.GetInt("id"));
    }

    /// <summary>
    /// Called through SendMessage from FlyBuy.
    /// </summary>
    public virtual IEnumerator Buy()
    {
        // With enough money the price is taken off and the plane's key is set to 1.1111, which is
        // every level at 1; otherwise the price turns red for 2 seconds.
        if (PlayerPrefs.GetFloat("Money") >= fiyat)
        {
            PlayerPrefs.SetFloat("Money", PlayerPrefs.GetFloat("Money") - fiyat);
            PlayerPrefs.SetFloat(id.ToString(), 1.1111f);
        }
        else
        {
            GameObject.Find("Fiyat").guiText.color = Color.red;
            yield return new WaitForSeconds(2);
            GameObject.Find("Fiyat").guiText.color = Color.white;
        }
    }
}
