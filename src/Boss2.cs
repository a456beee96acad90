/*
 * Runs a boss that moves through a list of positions, fires projectiles at the object tagged
 * Cannon and loses health shown as hearts on the HUD. Start reads the HUD masks and schedules two
 * repeating calls by name: UpdatePosition every 25 seconds and Fire every fireInterval seconds.
 * Each projectile travels a three-point path through a middle point from CUtils.GetMiddlePoint,
 * and iTween calls back here to destroy it. OnHit shrinks one heart mask per hit. When the last
 * point is gone, the boss stops firing, calls MainController.OnWin and destroys itself 0.3 seconds
 * later. fireSpeed, fireInterval, positions and heartStrength must be set before Start runs.
 */
using UnityEngine;
using Spine.Unity;

public class Boss2 : MonoBehaviour
{
    public static Boss2 instance;
    public Transform fireTr;
    [HideInInspector]
    public float fireSpeed;
    [HideInInspector]
    public float fireInterval;
    [HideInInspector]
    public bool isDead;
    [HideInInspector]
    public Vector3[] positions;
    [HideInInspector]
    public int heartStrength;
    public GameObject HUD;

    Transform cannonTr;
    RectTransform[] masks;
    int heartCount;
    int heartRemain;
    int positionIndex = 0;
    float maxWidth;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        cannonTr = GameObject.FindWithTag("Cannon").transform;

        heartCount = HUD.transform.childCount;
        // Total hit points: for example, 3 hearts with strength 4 give 12.
        heartRemain = heartCount * heartStrength;
        masks = new RectTransform[heartCount];

        int count = 0;
        foreach (Transform tr in HUD.transform)
        {
            // The first child of each HUD child is the mask whose width shows how full that heart
            // is.
            masks[count] = tr.GetChild(0).GetComponent<RectTransform>();
            count++;
        }

        // The first mask's width is used as the full width for every heart.
        maxWidth = masks[0].sizeDelta.x;
        UpdatePosition();
        // The first move has already run above, so the repeat starts at 25 seconds.
        InvokeRepeating("UpdatePosition", 25, 25);
        InvokeRepeating("Fire", fireInterval, fireInterval);
    }

    void UpdatePosition()
    {
        Sound.instance.Play(Sound.Others.Boss2_Het, 0.5f);

        transform.position = positions[positionIndex] - Vector3.forward;
        // Wraps the index so the positions cycle in order.
        positionIndex = (positionIndex + 1) % positions.Length;

        Sound.instance.Play(Sound.Others.Boss2_Move, 0.5f);
    }

    public void Fire()
    {
        // InvokeRepeating keeps calling Fire after death, so this check is what stops the shots.
        if (isDead)
        {
            return;
        }

        GameObject fire = Instantiate(MonoUtils.instance.boss2Fire);
        fire.transform.position = fireTr.position;

        AnimationHit(this.gameObject, "attack", false);

        Vector3 pos1 = fireTr.position;
        Vector3 pos3 = cannonTr.position;
        Vector3 pos2 = CUtils.GetMiddlePoint(pos1, pos3, 0.5f);
        Vector3[] path = { pos1, pos2, pos3 };

        // oncompletetarget makes iTween call OnMoveComplete on this boss, passing the projectile
        // so it can be destroyed.
        iTween.MoveTo(fire, iTween.Hash("path", path, "speed", fireSpeed, "easeType", iTween.EaseType.linear, "oncomplete", "OnMoveComplete", "oncompletetarget", gameObject, "oncompleteparams", fire));
        Sound.instance.Play(Sound.Others.Boss2, 0.5f);
    }

    public void OnHit()
    {
        if (heartRemain == 0)
        {
            return;
        }

        GameObject hit = Instantiate(MonoUtils.instance.boss2FireHit);
        hit.transform.position = fireTr.position;

        heartRemain--;

        // Hearts drain from the last mask down. With strength 4 and heartRemain going from 12 to
        // 11: id 2, remain 3, so the third mask drops to 3/4 width. At 8 it becomes empty.
        int id = heartRemain / heartStrength;
        int remain = heartRemain % heartStrength;
        Sound.instance.Play(Sound.Others.Boss2_hit, 0.5f);
        masks[id].sizeDelta = new Vector2(maxWidth * remain / heartStrength, masks[id].sizeDelta.y);

        if (heartRemain == 0)
        {
            isDead = true;
            Instantiate(MonoUtils.instance.bombExplosion, transform.position - Vector3.forward, Quaternion.identity);

            MainController.instance.OnWin();
            Timer.Schedule(this, 0.3f, delegate
            {
                Destroy(gameObject);
            });
        }
    }

    void OnMoveComplete(GameObject fire)
    {
        Destroy(fire);
    }
    public void AnimationHit(GameObject obj, string nameAnimation, bool loop)
    {
        // The attack only restarts if it is not already playing. Idle is then queued to loop after
        // it.
        if (!(obj.GetComponent<SkeletonAnimation>().AnimationName.Equals(nameAnimation)))
        {
            obj.GetComponent<SkeletonAnimation>().state.SetAnimation(0, nameAnimation, loop);
            obj.GetComponent<SkeletonAnimation>().state.AddAnimation(0, "idle", true, 0);
        }
    }
}
