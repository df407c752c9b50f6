/*
 * Checks the juggler: how an up move turns it toward the ball, holds, switches to its down clip
 * and returns to idle facing front, how a reported hit or a header changes that sequence, which
 * clips a female rig plays, and what start, holding the head and the playanimation message set.
 * Moves start as a caller would start them, through Move, and advance with "frames".
 */
using System;
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
    static Transform Juggler => Obj("juggleranimation").transform;

    // What a caller does to start a move: set the UP state and play its clip.
    static void Move(pstate up, Animation clips, string clip)
    {
        animationp.state = up;
        clips.Play(clip);
    }

    [Fact]
    public void AnUpMoveTurnsToTheBallHoldsReturnsAndFacesTheFrontAgain()
    {
        StartGame();
        Move(pstate.rh_UP, Juggler.animation, "rh_up_2");
        Run("frames 20");
        // Twenty frames in, the body has turned from its 180 degree front toward the ball.
        Assert.InRange(Juggler.eulerAngles.y, 200, 210);
        Run("frames 40");
        // After 60 frames in all the hold has ended and the down clip plays.
        Assert.Equal(pstate.rh_DOWN, animationp.state);
        Assert.True(Juggler.animation.IsPlaying("rh_dn_2"));
        Run("frames 40");
        Assert.Equal(pstate.IDLE, animationp.state);
        Assert.InRange(Juggler.eulerAngles.y, 179.9, 180.1);
        Vector3 toBall = Obj("football").transform.position - Obj("Head_M").transform.position;
        // Adding 360 brings the negative Atan2 heading into the 0 to 360 range of eulerAngles, so
        // the head must face the ball.
        Assert.Equal(Math.Atan2(toBall.x, toBall.z) * 180 / Math.PI + 360, Obj("Head_M").transform.eulerAngles.y, 2);
    }

    [Fact]
    public void AReportedHitEndsTheHoldEarly()
    {
        StartGame();
        Move(pstate.lh_UP, Juggler.animation, "lh_up_2");
        Run("frames 26");
        Assert.Equal(pstate.lh_UP, animationp.state);
        // Reported while still UP after 26 frames; the next frame must switch to DOWN and clear
        // the flag.
        animationp.is_collide_with_football = true;
        Run("frames 1");
        Assert.Equal(pstate.lh_DOWN, animationp.state);
        Assert.True(Juggler.animation.IsPlaying("lh_dn_2"));
        Assert.False(animationp.is_collide_with_football);
    }

    [Fact]
    public void AHeaderSetsTheNeckColliderBack()
    {
        StartGame();
        Collider neck = Obj("NeckPart1_M_tangentConstraint1").collider;
        neck.isTrigger = true;
        Move(pstate.hd_UP, Juggler.animation, "hd_dn");
        Run("frames 40");
        Assert.Equal(pstate.hd_DOWN, animationp.state);
        // The neck stays a trigger during the down move and is set back only at IDLE.
        Assert.True(neck.isTrigger);
        Run("frames 20");
        Assert.Equal(pstate.IDLE, animationp.state);
        Assert.False(neck.isTrigger);
    }

    [Fact]
    public void AFemaleRigPlaysItsOwnClips()
    {
        Run("active playmenu_window on", "click btn_freestyle", "frames 1");
        Obj("juggleranimation").GetComponent<animationp>().isFemaleCharacter = true;
        // The female clips play on this separate Women object, built with half-second clips.
        Animation women = new GameObject("Women").AddComponent<Animation>();
        women.AddClip(new AnimationClip { length = 0.5f }, "R_Handup");
        women.AddClip(new AnimationClip { length = 0.5f }, "R_Handdown");
        Run("frames 1");
        Move(pstate.rh_UP, women, "R_Handup");
        Run("frames 60");
        Assert.Equal(pstate.rh_DOWN, animationp.state);
        Assert.True(women.IsPlaying("R_Handdown"));
        Run("frames 40");
        Assert.Equal(pstate.IDLE, animationp.state);
    }

    [Fact]
    public void StartPutsOnTheSavedCloth()
    {
        PlayerPrefs.SetInt("currentcloth", 2);
        StartGame();
        Assert.Equal("cloth_2", Obj("juggleranimation").GetComponent<animationp>().gb_object.mainTexture.name);
    }

    [Fact]
    public void HoldingTheHeadShowsTheTimeHeld()
    {
        Run("press 0 0", "frames 9", "release 0 0");
        Assert.Contains("head ge", Output);
        // The first three characters of the text are a label; the rest is the time held, compared
        // to three decimal places.
        Assert.Equal(0.2, float.Parse(TextOf("head").Substring(3)), 3);
    }

    [Fact]
    public void PlayAnimationOneCountsALayerUp()
    {
        Run("frames 1", "send game playanimation 1");
        Assert.Equal(2, playermovement.layernumber);
    }
}
