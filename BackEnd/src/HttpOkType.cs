namespace BackEnd
{
    /// <summary>
    /// The success statuses ServerNetWork tells apart.
    /// </summary>
    public enum HttpOkType
    {
        OK = 200,
        CREATED = 201,
        NO_CONTENT = 204
    }
}
