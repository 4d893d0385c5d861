/*
 * Switches between two child objects to show a playing or paused state, and freezes time while
 * paused. psme toggles the pause by hand, setting timeScale and the Blur component on the Main
 * Camera. Once another script sets the static bitti, Update forces the paused state on every
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class GamePause : MonoBehaviour {

    private GUITexture pause;
    private bool ps;
    public static bool bitti;

    void Start()
    {
        // bitti is static and would otherwise keep its value into the next scene load.
        bitti = false;
        pause=GameObject.Find("Pause").guiTexture;
    }

    // Update is called once per frame
    void Update()
    {
        if(bitti)
        {
            ps = true;
            Time.timeScale=0;
        }
        if (ps == true)
        {
            // Child 0 is shown while playing and child 1 while paused.
            transform.GetChild(0).gameObject.SetActive(false);
            transform.GetChild(1).gameObject.SetActive(true);
        }
        else
        {
            transform.GetChild(1).gameObject.SetActive(false);
            transform.GetChild(0).gameObject.SetActive(true);
        }
    }

    public void psme()
    {
        if (ps == false)
        {
            Time.timeScale = 0;
            ps = true;
            ((Blur)GameObject.Find("Main Camera").GetComponent(typeof(Blur))).enabled = true;
        }
        else
        {
            Time.timeScale = 1;
            ps = false;
            ((Blur)GameObject.Find("Main Camera").GetComponent(typeof(Blur))).enabled = false;
        }
    }

    void Main () {
	
	}

} // class GamePause
