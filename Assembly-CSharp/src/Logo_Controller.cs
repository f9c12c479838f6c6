/*
 * Plays the logo sound and raises the logo's alpha from 0 to 1 by deltaTime each frame, which
 * takes about one second, then loads the "Intro(Game)" scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Logo_Controller : MonoBehaviour
{
    public Image calrilio_logo; //로고
    public AudioSource logo_sound;
    private IEnumerator FadeIn() //1초에 거쳐서 나타나게
    {
        logo_sound.Play();
        calrilio_logo.color = new Color(1, 1, 1, 0);
        Color startColor = calrilio_logo.color;

        while (startColor.a < 1.0f)
        {
            startColor.a += 1f * Time.deltaTime;
            calrilio_logo.color = startColor;

            yield return null;
        }
        SceneManager.LoadScene("Intro(Game)");
        yield return null;
    }
    void Start()
    {
            
        StartCoroutine(FadeIn());
    }
}
