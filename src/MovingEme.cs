/*
 * Moves an object back and forth between pos1 and pos2, or around pos1, pos2 and pos3 when haidiem
 * is false, at speed units per second, starting toward startPos. When it lands on a waypoint it
 * chooses the next target and sets the Spine skeleton's horizontal flip. The exact position tests
 * work because MoveTowards lands on its target once within a step.
 */
using UnityEngine;
using Spine.Unity;

public class MovingEme : MonoBehaviour
{
    public Transform pos1, pos2, pos3;
    public float speed;
    public Transform startPos;
    public bool haidiem;
    public bool Flix_Pos2;
    Vector3 nextPos;
    public SkeletonAnimation skeletonAnimation;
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
                // Unflipped while heading to pos2, flipped while heading back to pos1.
                skeletonAnimation.skeleton.FlipX = false;
            }
            if (transform.position == pos2.position)
            {
                nextPos = pos1.position;
                skeletonAnimation.skeleton.FlipX = true;
            }
            transform.position = Vector3.MoveTowards(transform.position, nextPos, speed * Time.deltaTime);

        }
        else
        {
            if (transform.position == pos1.position)
            {
                nextPos = pos2.position;
                skeletonAnimation.skeleton.FlipX = false;
            }
            if (transform.position == pos2.position)
            {
                nextPos = pos3.position;
                // Flipping at pos2 is optional. Without Flix_Pos2 the skeleton keeps its current
                // flip on the way to pos3.
                if (Flix_Pos2)
                {
                    skeletonAnimation.skeleton.FlipX = true;
                }
            }
            if (transform.position == pos3.position)
            {
                nextPos = pos1.position;
                skeletonAnimation.skeleton.FlipX = true;
            }
            transform.position = Vector3.MoveTowards(transform.position, nextPos, speed * Time.deltaTime);

        }

    }
    void OnDrawGizmos()
    {
        // The path is drawn in the editor only for two-point mode.
        if (haidiem)
        {
            Gizmos.DrawLine(pos1.position, pos2.position);
        }
    }
}
