/*
 * Fires bullets from this object while the static fire flag is set, at most one shot per 0.1
 * seconds, and scales the GunBar object's x as a reload bar. Update acts on the flag before
 * rewriting it from key f and the touch button, so new input takes effect next frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MachineGun : MonoBehaviour {
	public GameObject Bullet;
	[System.NonSerialized]
	public static bool fire;
	private bool FireCheck;
	private GUITexture FireButton;
	
	private float FireTime;
	// Use this for initialization
	void Start () {
		fire = false;
		FireCheck = true;
		FireButton = GameObject.Find("machinegun").guiTexture;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(fire == true && FireCheck == true)
		{
			StartCoroutine(Shoot());
			// The bar restarts at 0 on each shot and grows at 0.8 per second, so after 0.1 seconds
			// it reaches 0.08, the full width the else branch holds.
			FireTime = Time.time;
			Vector3 gunBarScale = GameObject.Find("GunBar").gameObject.transform.localScale;
			gunBarScale.x = 0;
			GameObject.Find("GunBar").gameObject.transform.localScale = gunBarScale;
		}
		if(Time.timeScale > 0)
		{
			if(Time.time - FireTime <= .1f && GameObject.Find("GunBar").gameObject.transform.localScale.x < .08F)
			{
				Vector3 gunBarScale = GameObject.Find("GunBar").gameObject.transform.localScale;
				gunBarScale.x = ((Time.time) - FireTime)*.8f;
				GameObject.Find("GunBar").gameObject.transform.localScale = gunBarScale;
			}
			else
			{
				Vector3 gunBarScale = GameObject.Find("GunBar").gameObject.transform.localScale;
				gunBarScale.x = .08f;
				GameObject.Find("GunBar").gameObject.transform.localScale = gunBarScale;
			}
		}
		if(fire == true)
		{
		transform.position = Vector3.Lerp(transform.position + Random.insideUnitSphere * .01F,transform.position,Time.deltaTime*5);	
		}
		if(Input.GetKey("f"))
		{
			fire = true;
		}
		else
		{
			fire = false;	
		}
		//mobile controls
		// A finger held on the button fires whichever touch it is; other fingers leave key f's choice.
		    for(int i = 0; i < Input.touches.Length; i++)
			{
				if(FireButton.HitTest(Input.touches[i].position) && Input.touches[i].phase == TouchPhase.Stationary)
				{
					fire = true;
					break;
				}
				else
				{
					fire = Input.GetKey("f");	
				}
			}
	}
	IEnumerator Shoot()
	{
		// FireCheck stays false through the 0.1 second wait, so Update cannot start another shot
		// until it ends.
		FireCheck = false;
		GameObject Mermi = (GameObject) Instantiate(Bullet,transform.position,transform.rotation);
		Mermi.SendMessage("Fire",25000);
		audio.Play();
		yield return new WaitForSeconds(.1f);
		FireCheck = true;
	}
}
