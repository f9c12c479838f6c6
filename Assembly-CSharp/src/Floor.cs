/// <summary>
/// Values of Player.myFloor that the stage UI compares with.
/// </summary>
public static class Floor
{
    public const int Floor1 = 1;
    public const int Floor11 = 11;
}
