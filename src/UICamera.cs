using UnityEngine;

public class UICamera : MonoBehaviour
{
    public static UICamera instance;

    void Awake()
    {
        instance = this;
    }

    public float GetHeight()
    {
        return GetComponent<Camera>().orthographicSize * 2;
    }
}
