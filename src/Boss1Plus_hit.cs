/*
 * Passes trigger contacts from objects tagged Sphere to Boss1plus.instance.OnHit.
 */
using UnityEngine;

public class Boss1Plus_hit : MonoBehaviour {
	void OnTriggerEnter(Collider collision)
	{
		if (collision.gameObject.tag=="Sphere")
		{
			Boss1plus.instance.OnHit();
		}
	}
}
