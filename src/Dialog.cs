using UnityEngine;

public class Dialog : MonoBehaviour
{
    public void Close()
    {
        if (DialogController.instance.current == this)
        {
            DialogController.instance.current = null;
        }
        Destroy(gameObject);
    }
}
