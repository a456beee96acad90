using UnityEngine;

public class TabBehaviour : MonoBehaviour
{
    // One child for each tab's content.
    public Transform contents;

    public void SetCurrentTab(int index)
    {
        for (int i = 0; i < contents.childCount; i++)
        {
            contents.GetChild(i).gameObject.SetActive(i == index);
        }
    }
}
