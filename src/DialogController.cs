using UnityEngine;

public enum DialogType { Rate, Shop }
public enum DialogShow { REPLACE_CURRENT }

public class DialogController : MonoBehaviour
{
    public static DialogController instance;
    // One prefab for each DialogType, in its order.
    public Dialog[] dialogPrefabs;
    public Dialog current;

    void Awake()
    {
        instance = this;
    }

    public Dialog GetDialog(DialogType type)
    {
        var dialog = Instantiate(dialogPrefabs[(int)type]);
        dialog.gameObject.SetActive(false);
        return dialog;
    }

    public void ShowDialog(DialogType type, DialogShow option)
    {
        ShowDialog(GetDialog(type), option);
    }

    public void ShowDialog(Dialog dialog, DialogShow option)
    {
        if (option == DialogShow.REPLACE_CURRENT && current != null)
        {
            current.Close();
        }
        current = dialog;
        dialog.gameObject.SetActive(true);
    }
}
