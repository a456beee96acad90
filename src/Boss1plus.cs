using UnityEngine;

public class Boss1plus : Boss1
{
    public static Boss1plus instance;
    public int hits;

    void Awake()
    {
        instance = this;
    }

    // Replaces Boss1's timed fire.
    void Start()
    {
    }

    public void OnHit()
    {
        if (hits == 0)
        {
            return;
        }
        hits--;
        if (hits == 0)
        {
            MainController.instance.OnWin();
            Destroy(gameObject);
        }
    }
}
