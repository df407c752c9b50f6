/*
 * Picks one background-music object by the level number and turns it on. The track can also be
 * turned off and back on through the soundoff and soundon messages.
 */
using System;
using UnityEngine;

[Serializable]
public class c : MonoBehaviour
{
    public GameObject[] music;

    public virtual void Start()
    {
        // The checks run from 5 down to 2, so the first divisor wins. Level 20 gets music[0], 12
        // gets music[1], 6 gets music[2], 14 gets music[3], and 7 gets music[4]. Level 0 also gets
        // music[0].
        if (levelno.level_no % 5 == 0)
        {
            music[0].active = true;
        }
        else
        {
            if (levelno.level_no % 4 == 0)
            {
                music[1].active = true;
            }
            else
            {
                if (levelno.level_no % 3 == 0)
                {
                    music[2].active = true;
                }
                else
                {
                    if (levelno.level_no % 2 == 0)
                    {
                        music[3].active = true;
                    }
                    else
                    {
                        music[4].active = true;
                    }
                }
            }
        }
    }

    public virtual void Update()
    {
    }

    public virtual void soundoff()
    {
        // Turns off every music object, whichever one is playing.
        for (int i = 0; i < music.Length; i++)
        {
            music[i].active = false;
        }
    }

    public virtual void soundon()
    {
        // Reruns the level-based choice, so only the track for the current level comes back on.
        Start();
    }
}
