/*
 * Flies a plane forward on every physics step, steering it from the device accelerometer relative
 * to a tilt reading taken at start, with speed, turning, armour and damage scaled by upgrade
 * levels read from PlayerPrefs. Speed, armour, damage, roll and calibration go into static fields
 * other scripts can read, and the health and energy bars are drawn by resizing GUI textures.
 * Energy refills over time and pays for one-second sideways strafes started by touch swipes,
 * during which MainCamera.C is set to 3. When armour drops below 1, Update starts Oldu, which
 * retags and stops the plane and after two seconds sets GamePause.bitti.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class FlyScript : MonoBehaviour {

    public GameObject Flame1;
	public float Hiz;
	public float Zirh;
    public float DMG;   
    public float Mvt;
    public AudioClip Exp;
    public AudioClip Richoc;
    public static float Speed;
    public static float Rudder;
    public static float Armor;
    public static object SelfPosZ;
    public static float dmg;
    private float SpeedSound;
    private GUITexture Health;
    private GUITexture Energy;
    private float Energi;
    private float degre;
    private float spdLevel;
    private float mvtLevel;
    private float armLevel;
    private float dmgLevel;
    public static float Calibre;
    public bool strafeR;
    public bool strafeF;

    void Start()
    {
        Health = GameObject.Find("Health").guiTexture;
        Energy = GameObject.Find("Energy").guiTexture;
        SpeedSound = Hiz;
        Speed = Hiz;
        Armor = Zirh;
        Time.timeScale=1;

        // The saved float packs four upgrade levels as digits. For example, 1.2345 becomes 2345,
        // which gives dmgLevel 5, armLevel 4, mvtLevel 3 and spdLevel 2. Rounding removes float
        // error before the digits are split.
        degre = PlayerPrefs.GetFloat(PlayerPrefs.GetInt("id").ToString());
        degre = degre * 10000 - 10000;
        degre = Mathf.Round(degre);
        dmgLevel = degre % 10;
        armLevel = (degre % 100 - dmgLevel) / 10;
        mvtLevel = (degre % 1000 - armLevel * 10 - dmgLevel) / 100;
        spdLevel = (degre % 10000 - mvtLevel * 100 - armLevel * 10 - dmgLevel) / 1000;
        // Each level adds 4% of the base value, so dmgLevel 5 raises DMG by 5/25, or 20%.
        if (dmgLevel > 0)
            DMG += DMG * dmgLevel / 25;
        if (armLevel > 0)
            Armor += Armor * armLevel / 25;
        if (mvtLevel > 0)
            Mvt += Mvt * mvtLevel / 25;
        if (spdLevel > 0)
            Speed += Speed * spdLevel / 25;
        // The health bar is full at the upgraded armour.
        Zirh = Armor;

        Screen.orientation = ScreenOrientation.LandscapeLeft;
        // The z tilt at start becomes the neutral pitch, and FixedUpdate pitches by the difference
        // from it.
        Calibre = Input.acceleration.z;
        if (Application.loadedLevelName != "Tutorial")
            Time.timeScale = 1;
	} // void Start
	
    void FixedUpdate()
    {
        dmg = DMG;
        // Steering and forward motion stop once armour reaches zero, but the readouts and bars
        // below keep updating.
        if (Armor > 0)
        {
            // While Brake.dk is true, the speed is set to 60 on every step.
            if (Brake.dk)
                Speed = 60;

            Vector3 angles = transform.eulerAngles;
            // Roll eases back toward level. A roll of 350 lerps toward 360 rather than down
            // through 180, and a roll of 10 lerps toward 0.
            if (transform.eulerAngles.z < 90)
                angles.z = Mathf.Lerp(transform.eulerAngles.z, 0, Time.deltaTime);
            else
                angles.z = Mathf.Lerp(transform.eulerAngles.z, 360, Time.deltaTime);
            transform.eulerAngles = angles;

            transform.Translate(Vector3.forward * Time.deltaTime * Speed);
            // Pitch follows z tilt minus Calibre, and yaw and roll follow x tilt. Mvt scales pitch
            // and yaw only, and roll is -135 times x tilt per second.
            transform.Rotate(-3 * (Input.acceleration.z - Calibre) * Mvt * Time.deltaTime, 2 * Input.acceleration.x * Mvt / 2 * Time.deltaTime, Input.acceleration.x * 3 * -45 * Time.deltaTime);
        }
        GameObject.Find("Speed").guiText.text = (Speed * 10).ToString("0");
        GameObject.Find("Alt").guiText.text = transform.position.y.ToString(".0");

        Vector3 healthScale = Health.transform.localScale;
        // The bar is 0.2 wide at full armour. At half armour it is 0.1 wide and its x moves from
        // 0.4 to 0.45.
        healthScale.x = Armor / Zirh*0.2f;
        Health.transform.localScale = healthScale;
        Vector3 healthPos = Health.transform.localPosition;
        healthPos.x = 0.4f + (0.2f - Armor / Zirh * 0.2f) / 2;
        Health.transform.localPosition = healthPos;

        Vector3 energyScale = Energy.transform.localScale;
        energyScale.x = Energi/100 * 0.2f;
        Energy.transform.localScale = energyScale;
        Vector3 energyPos = Energy.transform.localPosition;
        // The energy bar's x moves the other way, so at 50 energy it is 0.1 wide at x 0.55.
        energyPos.x = 0.6f - (0.2f - Energi / 100 * 0.2f) / 2;
        Energy.transform.localPosition = energyPos;

        // Energy starts at 0 and closes a fraction of the gap to 100 each step, so it refills fast
        // when low and slowly near full.
        Energi = Mathf.Lerp(Energi,100,Time.deltaTime*0.2f);

        if (Input.GetKeyDown("t"))
            Strafe();
        Vector3 velocity = rigidbody.velocity;
        // Only the x velocity is overridden. Strafe(int) needs both flags false, so they are never
        // both true.
        if (strafeR)
        {
            velocity.x = 20;
            rigidbody.velocity = velocity;
            transform.Rotate(0, 0, -600 * Time.deltaTime);
        }
        else if (strafeF)
        {
            velocity.x = -20;
            rigidbody.velocity = velocity;
            transform.Rotate(0, 0, 600 * Time.deltaTime);
        }
        else
        {
            velocity.x = 0;
            rigidbody.velocity = velocity;
        }

        // Each swipe moving over 5 pixels in a frame starts a coroutine. The ones started while a
        // strafe runs end at once, because a flag is already set.
        foreach (Touch t in Input.touches)
        {
            if (t.deltaPosition.x > 5)
                StartCoroutine(Strafe(1));
            if (t.deltaPosition.x < -5)
                StartCoroutine(Strafe(-1));
        }

    }

    public IEnumerator Strafe(int i)
    {
        // A strafe needs more than 39 energy and costs 39. The camera value is saved here and
        // restored after one second.
        if (Energi > 39 && !strafeR && !strafeF)
        {
            Energi -= 39;
            int camera = MainCamera.C;
            MainCamera.C = 3;
            if (i > 0)
                strafeR = true;
            else
                strafeF = true;
            yield return new WaitForSeconds(1);
            MainCamera.C = camera;
            strafeR = false;
            strafeF = false;
        }
    }

    void Update()
    {
        // The roll is boxed into an object, so readers must cast it back to float.
        SelfPosZ = transform.eulerAngles.z;
        // Oldu retags the object at once, so this check fails from the next frame on and the
        // coroutine starts only once.
        if (Armor < 1)
        if (gameObject.tag == "Player")
        {
            StartCoroutine(Oldu());
        }

        // At the starting speed the pitch is 1.1. Once Oldu retags the plane, its pitch stays 1.
        if (gameObject.tag == "Player")
            audio.pitch = 0.1f + Speed / SpeedSound;
    }
	
	void Strafe(){

	}

	public IEnumerator Oldu(){
		gameObject.tag="Death";
		Speed=0;
        audio.pitch = 1;
        audio.PlayOneShot(Exp);
		// WaitForSeconds counts scaled time, so the two seconds pass before GamePause sets
		// timeScale to 0.
		rigidbody.isKinematic=true;
		yield return new WaitForSeconds(2);
        GamePause.bitti = true;
	}

    void OnCollisionEnter(Collision x)
    {
        // A Bullet only plays the ricochet sound, Danger and Rocket contacts do nothing here, and
        // any other tag sets armour to 0.
        if (x.gameObject.tag != "Danger")
        {
            if (x.gameObject.tag != "Bullet")
            {
                if (x.gameObject.tag != "Rocket")
                    Armor = 0;
            }
            else
                audio.PlayOneShot(Richoc);
        }
    }

    public void Damage(float x)
    {
        // Armor has no lower bound here, and Update reacts once it falls below 1.
        Armor -= x;
    }

	void Main () {
	
	}

} // class FlyScript
