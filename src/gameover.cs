/*
 * Detects the football entering this trigger and starts game over once per round. The static
 * is_gameover flag, cleared in Start, blocks repeat triggers.
 */
using System;
using UnityEngine;

[Serializable]
public class gameover : MonoBehaviour
{
    [NonSerialized]
    public static int total_score;

    public GameObject gameover_window;

    [NonSerialized]
    public static int total_points;

    [NonSerialized]
    public static bool is_gameover;

    public AudioClip audio_gameover;

    public virtual void Start()
    {
        is_gameover = false;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Other scripts can read the static is_gameover flag. It stays true until Start runs
        // again.
        if (other.gameObject.tag == "football" && !is_gameover)
        {
            // Sends "set_shop_price" to the object named football before the window appears.
            GameObject.Find("football").SendMessage("set_shop_price");
            is_gameover = true;
            gameover_window.SetActiveRecursively(true);
            if (PlayerPrefs.GetInt("sound") == 1)
            {
                audio.PlayOneShot(audio_gameover);
            }
            set_total_score();
        }
    }

    public virtual void set_total_score()
    {
        // Copies the round's score from move_ball1 and the saved balance into static fields.
        total_score = move_ball1.your_score;
        total_points = PlayerPrefs.GetInt("total_points");
    }
}
