using UnityEngine;

public class SphereController : MonoBehaviour
{
    public static SphereController instance;
    public Sphere spherePrefab;

    void Awake()
    {
        instance = this;
    }

    public static Sphere Spawn(Sphere.Type type)
    {
        var sphere = Instantiate(instance.spherePrefab);
        sphere.type = type;
        return sphere;
    }
}
