/*
 * Animates a UI notice that fades in while widening, holds, fades out and hides itself. StopCo
 * resets every element to transparent and hidden, collapses the background's width, stops any
 * earlier run and starts Plus_co. Plus_co picks which elements to show from time and the star
 * sprite, then steps alpha and width each frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Plus_Up : MonoBehaviour {

    public Image background;
    public Image star_Image;

    public Text x_text;
    public Text amount_text;
    public Text puls_text;
    public Text disu_tet;

    public Sprite coin_sprite;
    public Sprite star_sprite;

    /// <summary>
    /// Set to 1 for the coin sprite and to 2 otherwise. Each run keeps a copy and animates only
    /// while this field still matches it.
    /// </summary>
    int check_int;
    public int time;
    public int spped2;

    void Start()
    {
        time = 2;
        spped2 = 1;
    }

    public void StopCo()
    {
        x_text.color = new Color(1, 1, 1, 0);
        amount_text.color = new Color(1, 1, 1, 0);
        puls_text.color = new Color(1, 1, 1, 0);
        star_Image.color = new Color(1, 1, 1, 0);
        background.color = new Color(1, 1, 1, 0);
        disu_tet.color = new Color(1, 1, 1, 0);
        background.gameObject.transform.localScale = new Vector3(0, .4698822f, .4698822f);

        StopAllCoroutines();
        star_Image.gameObject.SetActive(false);
        x_text.gameObject.SetActive(false);
        amount_text.gameObject.SetActive(false);
        puls_text.gameObject.SetActive(false);
        disu_tet.gameObject.SetActive(false);

        StartCoroutine(Plus_co());
    }

    IEnumerator Plus_co()
    {
        // Base speed is 1, or 0.3 for the non-star layout. The coin case then sets 0.5, overriding
        // either.
        float spped = 1;
        int time2 = 0;
        time2 = time;

        int spped3 = 0;
        spped3 = spped2;

        if (time == 2)
        {
            star_Image.gameObject.SetActive(true);
            x_text.gameObject.SetActive(true);
            amount_text.gameObject.SetActive(true);
        }
        else
        {
            spped = .3f;
            disu_tet.gameObject.SetActive(true);
        }

        background.gameObject.SetActive(true);

        if (star_Image.sprite == coin_sprite)
        {
            check_int = 1;
            spped = .5f;
            puls_text.gameObject.SetActive(true);
        }

        else
        {
            check_int = 2;
        }

        int save_int;
        save_int = check_int;

        // Fade-in ends on x_text's alpha alone, which rises by 2*spped per second: 0.5 s at speed
        // 1, 1 s for coin, about 1.67 s at 0.3. The background reaches only 0.45 of that alpha.
        while (x_text.color.a < 1 && save_int == check_int)
        {   
            x_text.color += new Color(0, 0, 0, spped * 2 * Time.deltaTime);
            amount_text.color += new Color(0, 0, 0, spped * 2 * Time.deltaTime);
            puls_text.color += new Color(0, 0, 0, spped * 2 * Time.deltaTime);
            star_Image.color += new Color(0, 0, 0, spped * 2 * Time.deltaTime);
            background.color += new Color(0, 0, 0, spped * .9f * Time.deltaTime);
            disu_tet.color += new Color(0, 0, 0, spped * 2 * Time.deltaTime);

            // Width grows by spped2*spped*1.1 per second, e.g. 0.55 over a 0.5 s fade-in at speed
            // 1.
            background.gameObject.transform.localScale += new Vector3(spped3 * spped * 1.1f * Time.deltaTime, 0, 0);
            yield return null;
        }

        if (save_int == check_int)
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(time2);

        // Non-star runs fade out at speed 1 even after the coin case set 0.5.
        if (time != 2)
        {
            spped = 1;
        }

        // Alpha drops by 0.8*spped per second, so from 1 this takes 1.25 s at speed 1. The
        // background fades at half that rate.
        while (x_text.color.a > 0 && save_int == check_int)
        {
            x_text.color += new Color(0, 0, 0, spped * -.8f * Time.deltaTime);
            amount_text.color += new Color(0, 0, 0, spped * -.8f * Time.deltaTime);
            puls_text.color += new Color(0, 0, 0, spped * -.8f * Time.deltaTime);
            star_Image.color += new Color(0, 0, 0, spped * -.8f * Time.deltaTime);
            background.color += new Color(0, 0, 0, spped * -.4f * Time.deltaTime);
            disu_tet.color += new Color(0, 0, 0, spped * -.8f * Time.deltaTime);
        
            yield return null;
        }

        // Reads time again, not the copy, so a run with time other than 2 resets and hides
        // everything whenever it gets here.
        if (save_int == check_int || time != 2)
        {
            background.gameObject.transform.localScale = new Vector3(0, .4698822f, .4698822f);
            background.color = new Color(1, 1, 1, 0);
            background.gameObject.SetActive(false);

            star_Image.gameObject.SetActive(false);
            x_text.gameObject.SetActive(false);
            amount_text.gameObject.SetActive(false);
            puls_text.gameObject.SetActive(false);
            disu_tet.gameObject.SetActive(false);
        }
    }
}
