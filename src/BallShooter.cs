using UnityEngine;

public class BallShooter : MonoBehaviour
{
    public static BallShooter instance;
    public Sphere nextBall;

    void Awake()
    {
        instance = this;
    }

    public void CreateBomb()
    {
        nextBall = SphereController.Spawn(Sphere.Type.Bomb);
        nextBall.transform.position = transform.position;
    }
}
