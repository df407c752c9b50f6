using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example's scenes afresh, with nothing saved, and reads what they print.
public abstract class GameTest
{
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        PlayerPrefs.saved.Clear();
        animationp.is_game_start = false;
        move_ball1.is_long_press = false;
        levelno.level_no = 0;
        Console.SetOut(output);
        Host.Start();
    }

    protected string Output => output.ToString();

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Host.Run(command);
        }
    }

    // Any object of the scene, active or not.
    protected static GameObject Obj(string name)
    {
        return Engine.objects.First(o => o.name == name);
    }

    protected static string TextureOf(string name)
    {
        return Obj(name).GetComponent<GUITexture>().texture.name;
    }

    protected static string TextOf(string name)
    {
        return Obj(name).GetComponent<GUIText>().text;
    }

    protected static string[] ShownEnvironments()
    {
        return new[] { "stage", "room", "home", "outdoor" }.Where(place => Obj("environment_" + place).active).ToArray();
    }

    // One touch over NAME's GUITexture, or elsewhere, for one frame.
    protected static void Touch(string name, TouchPhase phase, bool over = true)
    {
        Rect r = Obj(name).GetComponent<GUITexture>().pixelInset;
        Input.touches = new[] { new Touch { phase = phase, position = over ? new Vector2(r.x + 1, r.y + 1) : new Vector2(-1, -1) } };
        Engine.Frame();
    }

    // Free style from the play menu: scene 0, then "mainmenu" with the game running.
    protected static void StartGame()
    {
        Run("active playmenu_window on", "click btn_freestyle", "frames 2");
    }
}
