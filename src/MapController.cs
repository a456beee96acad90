/*
 * Scrolls the level map to the newest unlocked level's button on load and, in Start, may prompt
 * for a rating. The unlock level read in Awake is kept for Start, which Unity runs later. OpenShop
 * opens the shop on its first tab.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class SphereType
{
    public Sphere.Type type;
    public int number;
}

public class MapController : BaseController
{
    public Transform levelButtons;
    public RectTransform content;
    private int unlockLevel;

    protected override void Awake()
    {
        base.Awake();

        unlockLevel = LevelController.GetUnlockLevel ();

        var contentHeight = content.sizeDelta.y;
        var screenHeight = UICamera.instance.GetHeight () * 100f;

        // Clamps the index to the last button when unlockLevel exceeds the button count.
        var nextButtonIndex = Mathf.Min (unlockLevel-1, levelButtons.childCount - 1);
        var nextButtonPosY = levelButtons.GetChild (nextButtonIndex).localPosition.y;

        var minPosY = -(contentHeight - screenHeight * 2f);
        var maxPosY = 0;

        // Puts the button about 60% of a screen height below the top, then the clamp keeps posY
        // between the content's lower limit and zero.
        var posY = -(nextButtonPosY - screenHeight * 0.6f);

        posY = Mathf.Clamp (posY, minPosY, maxPosY);

        content.anchoredPosition = new Vector2 (0, posY);

    }

    protected override void Start()
    {
        base.Start();
        if (CUtils.IsGameRated () == false) {
            // Prompts at level 6, then at 10, 15, 20 and so on.
            if (unlockLevel == 6 || (unlockLevel > 6 && unlockLevel % 5 == 0)) {
                if (CUtils.GetCurrentTime () - Bravivio.Utils.GetAskRateTime () > 1800) {
                    DialogController.instance.ShowDialog (DialogType.Rate, DialogShow.REPLACE_CURRENT);
                }
            }
        }
    }

    public void OpenShop()
    {
        var dialog = (ShopDialog) DialogController.instance.GetDialog (DialogType.Shop);
        dialog.GetComponent<TabBehaviour> ().SetCurrentTab (0);
        DialogController.instance.ShowDialog (dialog, DialogShow.REPLACE_CURRENT);
    }
}
