// Stand-in for the ads plug-in's Unity Ads mediation client: records the consent flag it is given.
using GoogleMobileAds.Common.Mediation.UnityAds;

namespace GoogleMobileAds.Common.Mediation.UnityAds
{
    public interface IUnityAdsClient
    {
        void SetGDPRConsentMetaData(bool consentMetaData);
    }
}

namespace GoogleMobileAds.Mediation
{
    public class UnityAdsClient : IUnityAdsClient
    {
        // Null until consent is passed; then the last flag given.
        public bool? GDPRConsent { get; private set; }

        public void SetGDPRConsentMetaData(bool consentMetaData)
        {
            GDPRConsent = consentMetaData;
        }
    }

    public class UnityAdsClientFactory
    {
        public static IUnityAdsClient UnityAdsInstance()
        {
            return new UnityAdsClient();
        }
    }
}
