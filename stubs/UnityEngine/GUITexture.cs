// Stand-in for Unity's GUITexture: an image on the screen, placed and sized in fractions of the screen.
using System;

namespace UnityEngine
{
    public class GUITexture : Behaviour
    {
        // Inside the rectangle that its position and localScale span, centred on its position.
        public bool HitTest(Vector3 screenPosition)
        {
            Vector3 position = transform.position, scale = transform.localScale;
            return Math.Abs(screenPosition.x / Screen.width - position.x) <= scale.x / 2
                && Math.Abs(screenPosition.y / Screen.height - position.y) <= scale.y / 2;
        }
    }
}
