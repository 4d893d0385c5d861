/*
 * Shows a floating reward label. Puan(x) places the text at height 0.1 and writes +$ and the
 * amount, for example +$50. For one second Update eases it upward, and then the text is cleared.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class PuanVer : MonoBehaviour
{
    bool yuksel;


    public virtual void Start()
    {
        guiText.text = string.Empty;
    }

    public virtual IEnumerator Puan(int x)
    {
        Vector3 position = transform.position;
        position.y = 0.1f;
        transform.position = position;
        guiText.text = (String) RuntimeServices.op_Addition("+$", x.ToString());
        yuksel = true;
        yield return new WaitForSeconds(1);
        yuksel = false;
        guiText.text = string.Empty;
    }

    public virtual void Update()
    {
        if (yuksel)
        {
            // Lerping by deltaTime closes only a small part of the gap each frame, so in one
            // second the label rises about two thirds of the way from 0.1 to 0.2.
            float height = Mathf.Lerp(transform.position.y, 0.2f, Time.deltaTime);
            Vector3 position = transform.position;
            position.y = height;
            transform.position = position;
        }
    }
}
