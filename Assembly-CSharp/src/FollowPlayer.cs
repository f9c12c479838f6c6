/*
 * Drives the floor-based ambient effects around the player. Start chooses leaves, rain, fog and
 * light colour from player.myfloor_int, and ParticleStart3 adjusts them when the floor changes.
 * The ring coroutines play a timed burst at the player's position.
 */
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class FollowPlayer : MonoBehaviour
{
    /// <summary>
    /// Cleared only when ParticleStart finishes, so it stays set for the whole ring sequence of
    /// about 4.2 seconds.
    /// </summary>
    public ObscuredBool particleCheck;

    public Player player;

    public ParticleSystem ringParticle;

    public ParticleSystem leavesParticle;

    public ParticleSystem fog1;
    public ParticleSystem fog2;
    public ParticleSystem fog3;

    public ParticleSystem Heal;
    public ParticleSystem rain;

    public Light main_light;

    public FogController fogController;
    public FogController fogController2;
    public FogController fogController3;

    /// <summary>
    /// Waits 0.2 s, moves to the player, plays the ring for 1.5 s, then clears it 2.5 s after
    /// stopping so trailing particles can fade.
    /// </summary>
    IEnumerator ParticleStart()
    {
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.2f);

        transform.position = new Vector3(player.transform.position.x, player.transform.position.y, player.transform.position.z);
        ringParticle.Play();
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(1.5f);
        ringParticle.Stop();
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(2.5f);
        ringParticle.Clear();
        particleCheck = false;
    }
    /// <summary>
    /// Same ring sequence as ParticleStart, but particleCheck is left unchanged.
    /// </summary>
    IEnumerator ParticleStart2()
    {

        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(0.2f);

        transform.position = new Vector3(player.transform.position.x, player.transform.position.y, player.transform.position.z);
        ringParticle.Play();
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(1.5f);
        ringParticle.Stop();
        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(2.5f);
        ringParticle.Clear();
    }
    void Start()
    {
        // The bands overlap: floor 20 gets leaves only, while floor 40 passes both the <=50 and
        // <=60 checks below and gets leaves plus rain.
        if (player.myfloor_int <= 30)
            leavesParticle.Play();
        if (player.myfloor_int > 30)
        {
            if (player.myfloor_int <= 50)
            {
                leavesParticle.Play();
            }

            // Floors 31 to 60 get rain and a bluish light. Above 60 the light turns warm and the
            // three fog systems start with their scrolling controllers enabled.
            if (player.myfloor_int <= 60)
            {
                rain.Play();
                player.followPlayer.main_light.color = new Color(0.7725f, 0.8196f, 0.905f);
            }
            if (player.myfloor_int > 60)
            {
                player.followPlayer.main_light.color = new Color(1, 0.9568f, 0.8392f);
                fog1.Play();
                fog2.Play();
                fog3.Play();
                fogController.enabled = true;
                fogController2.enabled = true;
                fogController3.enabled = true;
            }
        }
    }
    IEnumerator ParticleStart3()
    {
        // Up to floor 50, leaves are cleared and restarted four seconds later. Floors 31 to 50
        // also start rain each time, without checking whether it is already playing.
        if (player.myfloor_int <= 50)
        {
            if (player.myfloor_int > 30)
            {
                rain.Play();
                player.followPlayer.main_light.color = new Color(0.7725f, 0.8196f, 0.905f);
            }
            leavesParticle.Clear();
            yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(4.0f);
            leavesParticle.Play();
        }
        else if (player.myfloor_int > 50)
        {
            if (player.myfloor_int > 60)
            {
                if (player.myfloor_int > 60)
                {
                    if (rain.isPlaying)
                    {
                        rain.Stop();
                        rain.Clear();
                        player.followPlayer.main_light.color = new Color(1, 0.9568f, 0.8392f);
                    }
                    // Fog that is already running is only cleared, so it keeps emitting but drops
                    // its existing particles, and the coroutine then waits four seconds.
                    if (fog1.isPlaying)
                    {
                        fog1.Clear();
                        fog2.Clear();
                        fog3.Clear();
                        yield return Corutin_Optimization.YieldInstructionCache.WaitForSeconds(4f);
                    }
                    else
                    {
                        fog1.Play();
                        fog2.Play();
                        fog3.Play();
                        fog1.Clear();
                        fog2.Clear();
                        fog3.Clear();
                        //안개가 처음 생성 될 때 위치가 이상한현상 해결
                        fog1.Play();
                        fog2.Play();
                        fog3.Play();
                    }
                    // Checking fogController alone is enough because Start and this branch only
                    // ever enable the three controllers together.
                    if (!fogController.enabled)
                    {
                        fogController.enabled = true;
                        fogController2.enabled = true;
                        fogController3.enabled = true;
                    }

                }
            }
            else
            {
                // For floors 51 to 60, leaves are removed. Rain and the bluish light start only if
                // rain is not already playing, so repeated calls don't restart it.
                if (leavesParticle.isPlaying)
                {
                    leavesParticle.Stop();
                    leavesParticle.Clear();
                }
                if (!rain.isPlaying)
                {
                    rain.Play();
                    player.followPlayer.main_light.color = new Color(0.7725f, 0.8196f, 0.905f);
                }
            }
        }
    }
    public void HealParticlePlay()
    {
        Heal.Play();
    }
}
