/*
 * Moves an object back and forth between pos1 and pos2, or around pos1, pos2 and pos3 when haidiem
 * is false, at speed units per second. Its first target is startPos. Reaching a waypoint is
 * detected by exact position equality, which MoveTowards makes reliable because it never
 * overshoots.
 */
using UnityEngine;

public class MovingPlatform : MonoBehaviour
{
    public Transform pos1, pos2, pos3;
    public float speed;
    public Transform startPos;
    public bool haidiem;
    Vector3 nextPos;
    void Start()
    {
        nextPos = startPos.position;
    }

    void Update()
    {
        
        if (haidiem)
        {
            if (transform.position == pos1.position)
            {
                nextPos = pos2.position;
                
            }
            if (transform.position == pos2.position)
            {
                nextPos = pos1.position;
              

            }
            // The step is speed times frame time, so a speed of 0 leaves the platform in place.
            transform.position = Vector3.MoveTowards(transform.position, nextPos, speed * Time.deltaTime);

        }
        else
        {
            if (transform.position == pos1.position)
            {
                nextPos = pos2.position;
                
            }
            // If two waypoints coincide, the later check overrides the earlier: pos1 equal to pos2
            // makes the next target pos3.
            if (transform.position == pos2.position)
            {
                nextPos = pos3.position;
                
            }
            if (transform.position == pos3.position)
            {
                nextPos = pos1.position;
                
            }
            transform.position = Vector3.MoveTowards(transform.position, nextPos, speed * Time.deltaTime);

        }

    }
    void OnDrawGizmos()
    {
        if (haidiem)
        {
            Gizmos.DrawLine(pos1.position, pos2.position);
        }
    }
}
