/*
 * Three public enumerations; goodsType and FederationType fix explicit integer values starting at
 * zero.
 */
namespace BackEnd
{
    public enum isDevelopment
    {
        iosDev,
        iosProd
    }

    public enum goodsType
    {
        goods1 = 0,
        goods2 = 1,
        goods3 = 2
    }

    public enum FederationType
    {
        Google = 0,
        Facebook = 1
    }
}
