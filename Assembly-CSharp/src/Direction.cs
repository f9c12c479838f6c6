/// <summary>
/// Values of Player.direction: the axis the player moves along (East +x, North +z, West -x, South -z).
/// </summary>
public static class Direction
{
    public const int East = 1;
    public const int North = 2;
    public const int West = 3;
    public const int South = 4;
}
