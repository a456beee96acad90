/*
 * Fires spheres from the boss on a loop: the coroutine waits fireInterval, then polls GameState
 * every 0.02 seconds until it is normal and calls Fire, which triggers the animation and spawns
 * the sphere 0.5 seconds later at fireTr.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Boss1 : MonoBehaviour {
    public Transform fireTr;
    [HideInInspector]
    public Sphere.Type ballType;
    [HideInInspector]
    public float fireInterval;

    // Use this for initialization
    void Start() {
        StartCoroutine(IEFire());
    }

	IEnumerator IEFire() {
		while(true) {
            yield return new WaitForSeconds(fireInterval);
            while(true) {
				if(GameState.IsNormal()) {
                    Fire();
                    break;
                }
                yield return new WaitForSeconds(0.02f);
            }
        }
	}

    public void Fire() {
        GetComponent<Animator>().SetTrigger("fire");
		Timer.Schedule(this, 0.5f, () => {
            var ball = SphereController.Spawn(ballType);
            ball.transform.position = fireTr.position;
            ball.transform.SetParent(transform.parent);
            ball.status = Sphere.Status.Preparing;
            //cal direction
            var randomZ = Random.Range(-60, 60);
            // The int overload of Random.Range excludes its maximum, so Vector3.down is turned by
            // -60 to 59 whole degrees about z.
            ball.flyingDirection = Quaternion.Euler(new Vector3(0f, 0f, randomZ)) * Vector3.down;
            ball.Fly();
        });
    }
}
