/*
 * Moves the object toward HoaBooter's target at speed units per second. It is armed only while it
 * sits exactly on the target. A collider tagged Sphere then creates a bomb through BallShooter and
 * destroys this object.
 */
using UnityEngine;

public class Flowerdan : MonoBehaviour
{
    public static Flowerdan instance;
    public float speed;
    public bool nobom;
    void Start()
    {
       
    }

    void Update()
    {
        // Exact equality holds because MoveTowards lands on the target once it is within one step.
        if (transform.position == HoaBooter.instance.target.position)
        {
             nobom = true;
        }
        else
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, HoaBooter.instance.target.position, step);
            nobom = false;
        }
    }
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == "Sphere")
        {
            if (nobom)
            {
                BallShooter.instance.CreateBomb();
                Destroy(gameObject);
            }
        }

    }
}
