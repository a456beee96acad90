using UnityEngine;

public class Sphere : MonoBehaviour
{
    public enum Type { Red, Green, Blue, Yellow, Bomb }
    public enum Status { Preparing, Flying }

    public Type type;
    public Status status;
    public Vector3 flyingDirection;
    public float speed;

    void Update()
    {
        MyUpdate();
    }

    public void Fly()
    {
        status = Status.Flying;
    }

    public void MyUpdate()
    {
        if (status == Status.Flying)
        {
            transform.position += flyingDirection * speed * Time.deltaTime;
        }
    }
}
