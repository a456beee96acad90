using UnityEngine;

public class MonoUtils : MonoBehaviour
{
    public static MonoUtils instance;
    public GameObject boss2Fire, boss2FireHit, bombExplosion;

    void Awake()
    {
        instance = this;
    }
}
