using UnityEngine;

[System.Serializable]
public class LockOnSound : MonoBehaviour {
	
	private GameObject[] EnemyRockets;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// The sound plays while any object tagged Danger exists and pauses once none remain.
	EnemyRockets = GameObject.FindGameObjectsWithTag("Danger");
		if(EnemyRockets.Length > 0)
		{
			if(audio.isPlaying == false)
			{
				audio.Play();
			}	
		}
		else
		{
			if(audio.isPlaying == true)
			{
				audio.Pause();
			}
		}
	}
}
