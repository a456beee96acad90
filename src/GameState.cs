public static class GameState
{
    public enum State { None, Normal, Win }

    public static State state;

    public static bool IsNormal()
    {
        return state == State.Normal;
    }
}
