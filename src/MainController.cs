public class MainController : BaseController
{
    public static MainController instance;

    protected override void Awake()
    {
        base.Awake();
        instance = this;
        GameState.state = GameState.State.Normal;
    }

    public void OnWin()
    {
        GameState.state = GameState.State.Win;
    }
}
