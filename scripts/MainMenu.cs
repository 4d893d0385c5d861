/*
 * Clicking this object's collider loads scene index 0.
 */
using UnityEngine;

[System.Serializable]
public class MainMenu : MonoBehaviour {


	void OnMouseDown () {
		Application.LoadLevel(0);
	}
	
}
