/*
 * Patrols a boss between two waypoints, or three when haidiem is false, heading first to startPos.
 * Each time it lands on a waypoint it picks the next one and starts TurnLeft. TurnLeft fires
 * Boss1plus.instance.Fire and blocks movement for a random time between minDelay and maxDelay,
 * plus half a second until Reload. The waypoint tests compare positions exactly, which works
 * because MoveTowards lands on its target once it is within one step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MovingBossTiki : MonoBehaviour
{
    [HideInInspector]
     public Transform pos1, pos2, pos3;
   
    public float maxDelay, minDelay;
    public float speed;
    float originalSpeed;
    [HideInInspector]
     public Transform startPos;
    public bool haidiem;
    Vector3 nextPos;
    bool canmove;
    void Start()
    {
        // startPos is only the first target. Waypoint handling begins once the boss reaches pos1,
        // pos2 or pos3.
        nextPos = startPos.position;
        canmove = true;
    }

    void Update()
    {
        
        if (haidiem)
        {
            Move2Diem();
        }
        else
        {
            Move3Diem();
        }
    }

    void Reload()
    {
        canmove = true;
    }
    void Move2Diem()
    {

        if (canmove)
        {
            if (transform.position == pos1.position)
            {
                nextPos = pos2.position;
                // TurnLeft runs at once up to its first yield, so the speed is back before this
                // frame's step. canmove stays false until Reload runs.
                originalSpeed = speed;
                speed = 0;
                StartCoroutine("TurnLeft", originalSpeed);
            }
            // Only one branch normally matches, because the position changes only at the final
            // step.
            if (transform.position == pos2.position)
            {
                nextPos = pos1.position;
                originalSpeed = speed;
                speed = 0;
                StartCoroutine("TurnLeft", originalSpeed);

            }
            // With the speed already restored, this step moves the boss off the waypoint in the
            // same frame, so the check does not fire again after Reload.
            transform.position = Vector3.MoveTowards(transform.position, nextPos, speed * Time.deltaTime);
        }

    }
    void Move3Diem()
    {
        if (canmove)
        {
            // If two waypoints share a position, the later check wins; for example, pos1 equal to
            // pos2 sends the boss to pos3.
            if (transform.position == pos1.position)
            {
                nextPos = pos2.position;
                originalSpeed = speed;
                speed = 0;
                StartCoroutine("TurnLeft", originalSpeed);
            }
            if (transform.position == pos2.position)
            {
                nextPos = pos3.position;
                originalSpeed = speed;
                speed = 0;
                StartCoroutine("TurnLeft", originalSpeed);
            }
            if (transform.position == pos3.position)
            {
                nextPos = pos1.position;
                originalSpeed = speed;
                speed = 0;
                StartCoroutine("TurnLeft", originalSpeed);
            }
            transform.position = Vector3.MoveTowards(transform.position, nextPos, speed * Time.deltaTime);

        }


    }
    IEnumerator TurnLeft(float originalSpeed)
    {
        canmove = false;
        // Restores the speed saved at the stop.
        speed = originalSpeed;
        Boss1plus.instance.Fire();
        yield return new WaitForSeconds(Random.Range(minDelay,maxDelay));
        // The total pause is the random delay plus 0.5 seconds.
        Invoke("Reload", 0.5f);
    }

}
