/*
 * While its vitridung marker is between dixuong and dilen, the flower takes its x and y velocity
 * from the shared HoaBooter and moves along z at -1.5. Outside that band it is halted, its z is
 * snapped back to 0 and it is marked ready (nobom). The state is set again every frame, so a
 * flower that re-enters the band starts moving and is unarmed again.
 */
using UnityEngine;

/// <summary>
/// Drifts with HoaBooter.velocity and stops once below dixuong or above dilen. Only a stopped flower
/// turns into a bomb.
/// </summary>
public class Flowerboster : MonoBehaviour
{
    public static Flowerboster instance;
    Rigidbody rd;
    public Transform vitridung;
    GameObject cannon;
    public bool nobom;
    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
        rd = GetComponent<Rigidbody>();
    }

    void Update()
    {
        cannon = GameObject.Find("Cannon");
        if (vitridung.position.y <= HoaBooter.instance.dixuong)
        {

            rd.velocity = Vector3.zero;
            // Moving pushes z at -1.5 per second, so z is reset to 0 whenever the flower stops.
            rd.position = new Vector3(rd.position.x, rd.position.y, 0);
            nobom = true;
        }
        else if (vitridung.position.y >= HoaBooter.instance.dilen)
        {
            rd.velocity = Vector3.zero;
            rd.position = new Vector3(rd.position.x, rd.position.y, 0);
            nobom = true;
        }
        else
        {

            // Velocity is re-read each frame, so changes to HoaBooter.velocity take effect on the
            // next frame.
            rd.velocity = new Vector3(HoaBooter.instance.velocity.x, HoaBooter.instance.velocity.y, -1.5f);
            nobom = false;
        }


    }
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == "Sphere")
        {
            if (nobom)
            {
                // The bomb is created before this flower is removed.
                BallShooter.instance.CreateBomb();
                Destroy(gameObject);
            }
        }

    }
}
