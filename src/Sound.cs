using UnityEngine;

public class Sound : MonoBehaviour
{
    public enum Others { Boss2, Boss2_hit, Boss2_Move, Boss2_Het }

    public static Sound instance;
    // One clip for each of Others, in its order.
    public AudioClip[] othersClips;

    void Awake()
    {
        instance = this;
    }

    public void Play(Others type, float volume)
    {
        GetComponent<AudioSource>().PlayOneShot(othersClips[(int)type], volume);
    }
}
