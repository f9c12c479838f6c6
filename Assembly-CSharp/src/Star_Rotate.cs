/*
 * A collectible star that spins until the player touches it, then credits the star and plays a
 * short grow-and-shrink animation before returning to the pool folder and deactivating. The check
 * flag blocks a second pickup and doubles the spin speed once the pickup starts. OnEnable clears
 * it so a reused star can be collected again.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Star_Rotate : MonoBehaviour
{
    ObscuredBool check;
    
    public AudioSource startsound;
    public Item item;
    public Plus_Up plus_Up;

    /// <summary>
    /// Credits the star first, mirrors the star count and sprite into the Plus_Up display, and
    /// stops its running coroutine before the scale animation starts.
    /// </summary>
    IEnumerator ScaleStar() {
        item.Get_Star();
        plus_Up.amount_text.text = item.star_text.text;
        plus_Up.star_Image.sprite = plus_Up.star_sprite;

        plus_Up.StopCo();
        // Grows 2 units per second on every axis until x reaches 0.85, then shrinks at 3 per
        // second; going from 0.85 down to 0.05 takes about 0.27 s.
        while (transform.localScale.x < 0.85)
        {
            transform.localScale = new Vector3(transform.localScale.x + 2f * Time.deltaTime, transform.localScale.y + 2f * Time.deltaTime, transform.localScale.z + 2f * Time.deltaTime);
            yield return null;
        }

        while (transform.localScale.x > 0.05)
        {
            transform.localScale = new Vector3(transform.localScale.x - 3f * Time.deltaTime, transform.localScale.y - 3f * Time.deltaTime, transform.localScale.z - 3f * Time.deltaTime);
            yield return null;
        }
        // Reparents into the pool's brick folder before deactivating, so the star is back in the
        // pool for reuse.
        transform.SetParent(ObjectPool.objectPool.brick_Folder.transform);
        
        gameObject.SetActive(false);
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player") && !check)
        {
            startsound.Play();
            StartCoroutine(ScaleStar());
            check = true;
        }
    }

    private void OnEnable()
    {
        check = false;
    }

    void Update()
    {
        if (!check)
        {
            transform.Rotate(new Vector3(0, 0, 70f * Time.deltaTime));
        }
        else
        {
            transform.Rotate(new Vector3(0, 0, 140f * Time.deltaTime));
        }
    }
}
