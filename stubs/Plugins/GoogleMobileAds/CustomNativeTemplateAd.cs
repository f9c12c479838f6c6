// Stand-in for the ads plug-in's custom native template ad, which the game's event data names.
namespace GoogleMobileAds.Api
{
    public class CustomNativeTemplateAd
    {
    }
}
