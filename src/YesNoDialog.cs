public class YesNoDialog : Dialog
{
    public virtual void OnYesClick()
    {
        Close();
    }

    public virtual void OnNoClick()
    {
        Close();
    }
}
