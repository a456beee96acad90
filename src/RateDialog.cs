/*
 * Each button runs the base dialog handling first, then rates the game or calls SetAskRateTime.
 */
using UnityEngine;

public class RateDialog : YesNoDialog
{
    public override void OnYesClick()
    {
        base.OnYesClick();
        CUtils.RateGame();
    }

    public override void OnNoClick()
    {
        base.OnNoClick();
        Bravivio.Utils.SetAskRateTime();
    }
}
