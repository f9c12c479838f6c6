/*
 * Plays background music and button and coin sounds, checking Setting first, where a value of 0
 * enables a sound; MainServer decides which coin clip plays.
 */
using UnityEngine;

public class MainSound : MonoBehaviour
{
    public AudioSource backGoundMusic;
    public AudioSource buttonSound;
    public AudioSource coinSound;
    public AudioSource randomSound;



    public Setting setting;
    public MainServer mainServer;

    // Start is called before the first frame update
    void Start()
    {
        // Restores normal game speed whenever this scene starts.
        Time.timeScale = 1;
        if ((setting.MusicSetting() == 0) && (backGoundMusic != null))
        {
            backGoundMusic.Play();
        }
    }

    public void ButtonSound()
    {
        if (setting.SfxSetting() == 0)
        {
            buttonSound.Play();
        }
    }

    public void CoinSound()
    {
        if (setting.SfxSetting() == 0)
        {
            // When random_check is set, randomSound replaces the coin clip.
            if (mainServer.random_check == false)
            {
                coinSound.Play();
            }
            else
            {
                randomSound.Play();
            }
        }
    }
    public void MusicSound()
    {
        // The isPlaying check keeps repeated calls from restarting the track; -1 stops it, other
        // values leave it unchanged.
        if ((setting.MusicSetting() == 0) && (!backGoundMusic.isPlaying))
        {
            backGoundMusic.Play();
        }
        else if (setting.MusicSetting() == -1)
        {
            backGoundMusic.Stop();
        }
    }
}
