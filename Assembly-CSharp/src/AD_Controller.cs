using System;
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Shows a rewarded video for a lobby ad slot. The game's sound is muted while the ad plays; on the
/// reward the slot's Main_Ad reward runs, and on close Main_Ad turns the sound back on (Sound_On2
/// for the gift-box slot, which then opens the box through Gift).
/// </summary>
public class AD_Controller : MonoBehaviour
{
    public Main_Ad main_Ad;
    public MainServer mainServer;

    const string adUnitId = "lobby_rewarded_video";

    RewardBasedVideoAd rewardBasedVideo;
    string slot;

    void Start()
    {
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdRewarded += HandleRewarded;
        rewardBasedVideo.OnAdClosed += HandleClosed;
        RequestAd();
    }

    void OnDestroy()
    {
        if (rewardBasedVideo == null)
            return;
        rewardBasedVideo.OnAdRewarded -= HandleRewarded;
        rewardBasedVideo.OnAdClosed -= HandleClosed;
    }

    void RequestAd()
    {
        rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), adUnitId);
    }

    public void Ad_Shield_Reward_1()
    {
        Show("Shield");
    }

    public void Ad_Coin_Reward_Random()
    {
        Show("coin");
    }

    public void Ad_Gem_Reward_Random()
    {
        Show("gem");
    }

    public void Ad_Heart_Reward()
    {
        Show("Heart");
    }

    /// <summary>
    /// Opens the gift box as the shield slot's reward, without taking stars.
    /// </summary>
    public void Gift()
    {
        mainServer.ad_Check = true;
        mainServer.Gift_Box();
    }

    void Show(string what)
    {
        if (!rewardBasedVideo.IsLoaded())
        {
            RequestAd();
            if (!rewardBasedVideo.IsLoaded())
                return;
        }

        AudioSource[] musicSource = (AudioSource[])GameObject.FindObjectsOfType(typeof(AudioSource));
        for (int i = 0; i < musicSource.Length; i++)
        {
            musicSource[i].enabled = false;
        }

        slot = what;
        rewardBasedVideo.Show();
    }

    void HandleRewarded(object sender, Reward args)
    {
        switch (slot)
        {
            case "Shield":
                main_Ad.Ad_Shield_Reward();
                break;
            case "coin":
                main_Ad.Ad_Coin_Reward();
                break;
            case "gem":
                main_Ad.Ad_Gem_Reward();
                break;
            case "Heart":
                main_Ad.Ad_Heart_Reward();
                break;
        }
    }

    void HandleClosed(object sender, EventArgs args)
    {
        // Only the controller that showed the ad answers its close.
        if (slot == null)
            return;
        main_Ad.StartCoroutine(slot == "Shield" ? "Sound_On2" : "Sound_On");
        slot = null;
        RequestAd();
    }
}
