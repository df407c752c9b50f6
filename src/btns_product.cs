/*
 * Runs the select-or-buy button of the environment shop. The environment tabs write the price, the
 * index and the unlock flag into its static fields, and action_perform reads them back. If the
 * environment is unlocked, pressing the button equips it. If it is locked and affordable, pressing
 * buys it: the price is deducted from the PlayerPrefs balance and the environment is marked
 * unlocked and equipped. Otherwise the button shows the not-enough-money window.
 */
using System;
using UnityEngine;

[Serializable]
public class btns_product : MonoBehaviour
{
    public string btnType;

    [NonSerialized]
    public static string ClickOnButtns;

    public Texture2D selector_texture;

    public Texture2D equiped_texture;

    public Texture2D price_texture;

    public GUITexture busSelect_gui;

    public AudioClip ButtonClickSound;

    private int total_points;

    /// <summary>
    /// Written by btns_environment from the pressed tab's productPrice.
    /// </summary>
    [NonSerialized]
    public static int product_price;

    /// <summary>
    /// 1 means the environment is owned. btns_environment writes it from the PlayerPrefs unlock
    /// key.
    /// </summary>
    [NonSerialized]
    public static int is_unlock_prodect;

    /// <summary>
    /// Holds the boxed int index from btns_environment.
    /// </summary>
    [NonSerialized]
    public static object current_product;

    public string ShopType = "environment";

    [NonSerialized]
    public static int current_price;

    public GameObject not_enough_money_window;

    public GUIText totalPoints_text;

    public virtual void Start()
    {
        // The affordability check in action_perform compares against this cached balance.
        total_points = PlayerPrefs.GetInt("total_points");
        not_enough_money_window.active = false;
    }

    public virtual void OnMouseUp()
    {
        if (!IsMobile())
        {
            action_perform();
        }
    }

    public virtual void action_perform()
    {
        if (is_unlock_prodect == 1)
        {
            Debug.Log("unlock project");
            // Unboxing with (int) requires the object to hold an int, or the cast throws
            // InvalidCastException. If the environment is already equipped, nothing changes.
            if (PlayerPrefs.GetInt("current environment selected") != (int)current_product)
            {
                busSelect_gui.guiTexture.texture = equiped_texture;
                PlayerPrefs.SetInt("current environment selected", (int)current_product);
            }
        }
        else
        {
            // Buying needs at least the price. With 1500 points, a price of 1000 leaves 500, and a
            // price of 1500 leaves 0.
            if (product_price <= total_points)
            {
                Debug.Log("lock project");
                busSelect_gui.guiTexture.texture = equiped_texture;
                // The key joins the text and the index, so index 2 gives "is environment unlock2".
                // btns_environment reads the same key.
                PlayerPrefs.SetInt("is environment unlock" + current_product, 1);
                total_points = PlayerPrefs.GetInt("total_points");
                total_points -= product_price;
                PlayerPrefs.SetInt("total_points", total_points);
                // Updates the balance display right away, for example ": 500" after a 1000
                // purchase from 1500.
                totalPoints_text.text = ": " + total_points;
                PlayerPrefs.SetInt("current environment selected", (int)current_product);
            }
            else
            {
                not_enough_money_window.active = true;
            }
        }
    }

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                // The click plays when the touch begins on the button. The purchase or equip
                // happens only when the touch ends on it. This button has no pressed image.
                if (touch.phase == TouchPhase.Began && busSelect_gui.HitTest(touch.position) && PlayerPrefs.GetInt("sound") == 1)
                {
                    audio.PlayOneShot(ButtonClickSound);
                }
                if (touch.phase == TouchPhase.Ended && busSelect_gui.HitTest(touch.position))
                {
                    action_perform();
                }
            }
        }
    }

    public virtual bool IsMobile()
    {
        return Application.platform == RuntimePlatform.Android;
    }
}
