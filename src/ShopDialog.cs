public class ShopDialog : Dialog
{
}
