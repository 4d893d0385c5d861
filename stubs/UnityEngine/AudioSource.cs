// Stand-in for Unity's AudioSource: there is no sound device, so it remembers what it plays.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public AudioClip lastPlayed;
        public float pitch = 1;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            lastPlayed = clip;
        }

        public void Pause() => isPlaying = false;

        public void PlayOneShot(AudioClip clip) => lastPlayed = clip;
    }
}
