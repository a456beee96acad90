/*
 * Fires BosterBullet prefabs in a timed loop. Reload raises canshoot after delayBeforeFiring.
 * Update consumes the flag, plays the "ban" animation and starts a coroutine. The coroutine spawns
 * the bullet half a second later and schedules the next Reload. The static instance also holds the
 * band limits, target and velocity that spawned flowers read every frame.
 */
using System.Collections;
using UnityEngine;
using Spine.Unity;

public class HoaBooter : MonoBehaviour
{
    public static HoaBooter instance;
    public float delayBeforeFiring;
    public GameObject BosterBullet;
    Vector3 BosterSpawnPos;
    bool canshoot;
    public Transform positionboster;
    public float dilen;
    public float dixuong;
    public Transform target;
    public Vector3 velocity;
    public SkeletonAnimation skeletonAnimation;
   
    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
        canshoot = false;
        // The spawn point is read once here, so later moves of Danposi do not change where bullets
        // appear.
        BosterSpawnPos = gameObject.transform.Find("Danposi").transform.position;
        Invoke("Reload", delayBeforeFiring);
    }

    void Reload()
    {
        canshoot = true;
    }

    void Update()
    {
        if (canshoot)
        {
            BosterBullets();
            // Cleared at once, so each Reload produces exactly one shot.
            canshoot = false;
        }
    }
    public void BosterBullets()
    {
        skeletonAnimation.state.SetAnimation(0, "ban", false);
        skeletonAnimation.state.AddAnimation(0,"idle",true,0);
        StartCoroutine(ScheduleSpawn());


    }
    IEnumerator ScheduleSpawn()
    {
        yield return new WaitForSeconds(0.5f);
        Instantiate(BosterBullet, BosterSpawnPos, Quaternion.identity);
        Invoke("Reload", delayBeforeFiring);
    }
}
