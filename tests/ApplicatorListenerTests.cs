/*
 * Each test builds an ingredient with Listener, whose four step objects come from Part switched
 * off and disabled. It then fires a collision with Touch or a drag with Drag, and reads which
 * objects and components end up on. Each test pairs an ingredient name with the name of the object
 * it touches, and asserts what that pairing switches on. Timed steps are moved on with Player.Run
 * and Frame, so several asserts depend on exact second counts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class ApplicatorListenerTests : GameTest
{
    // Something a step may show, hide or switch on: switched off, with its Button, Animator,
    // Collider2D and listener disabled.
    private static GameObject Part(string name, GameObject parent = null)
    {
        // Every part carries all the components any step may flip, so one helper serves every test
        // and an assert can read whichever component the step touched.
        GameObject part = Obj(name, parent, typeof(Image), typeof(Button), typeof(Animator), typeof(Collider2D), typeof(ApplicatorListener));
        part.GetComponent<Button>().enabled = part.GetComponent<Animator>().enabled = false;
        part.GetComponent<Collider2D>().enabled = part.GetComponent<ApplicatorListener>().enabled = false;
        // Parts start inactive, so an activeSelf assert can only pass if a step switched the part
        // on.
        part.SetActive(false);
        return part;
    }

    private static ApplicatorListener Listener(string name)
    {
        GameObject ingredient = Part(name);
        // The ingredient reuses Part and is then switched back on with its listener enabled. Only
        // the ingredient itself is live, while its four step objects stay off and disabled.
        ingredient.SetActive(true);
        var listener = ingredient.GetComponent<ApplicatorListener>();
        listener.enabled = true;
        // Hand is a plain active object; the drag test asserts that a handled drag hides it and an
        // unhandled one leaves it shown.
        listener.Hand = Obj("hand");
        listener.obj = Part("obj");
        listener.obj1 = Part("obj1");
        listener.obj2 = Part("obj2");
        listener.obj3 = Part("obj3");
        // The noodles step is expected to show timer and bring it to timerEndPoint; the cast holds
        // because Obj always adds a RectTransform.
        listener.timer = Obj("timer");
        listener.timerEndPoint = (RectTransform)Obj("timerEndPoint").transform;
        return listener;
    }

    private static void Touch(ApplicatorListener listener, GameObject other)
    {
        // The collision is delivered by message, as the engine would call OnCollisionEnter2D, with
        // other as the object that was hit.
        listener.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(other));
    }

    private static bool Drag(ApplicatorListener listener)
    {
        // ExecuteEvents skips disabled behaviours, so false means no enabled drag handler on the
        // object took the event.
        return ExecuteEvents.Execute(listener.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.dragHandler);
    }

    [Fact]
    public void ADragPutsAnEnabledListenerAtThePointerAndADisabledOneStaysPut()
    {
        GameObject camera = Obj("Main Camera", null, typeof(Camera));
        // The tag lets Camera.main find this camera, so the drag can turn the pointer into world
        // coordinates; the camera sits at z -10 and the dragged object lands at z 0.
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        ApplicatorListener dragged = Listener("tomato");
        ApplicatorListener disabled = Listener("onion");
        disabled.enabled = false;
        disabled.transform.position = new Vector3(1, 1, 1);
        // One frame lets both listeners start before any drag is sent.
        Frame();

        // The assert below fixes this pointer, 96 and 192 pixels past (512, 384), to world (1.25,
        // 2.5, 0).
        Player.pointer = new Vector3(512 + 96, 384 + 192, 0);
        Assert.True(Drag(dragged));
        Assert.Equal((1.25f, 2.5f, 0f), Xyz(dragged.gameObject));
        Assert.False(dragged.Hand.activeSelf);
        // The disabled listener neither moves from (1, 1, 1) nor hides its Hand.
        Assert.False(Drag(disabled));
        Assert.Equal((1f, 1f, 1f), Xyz(disabled.gameObject));
        Assert.True(disabled.Hand.activeSelf);
    }

    [Fact]
    public void AnIngredientMeetingItsTargetDoesItsStep()
    {
        ApplicatorListener mince = Listener("mincebowl");
        Touch(mince, Obj("BowlImage"));
        // A mincebowl that meets BowlImage hides itself, shows obj and obj1, and enables the
        // listener on obj2.
        Assert.Equal((false, true, true, true), (mince.gameObject.activeSelf, mince.obj.activeSelf, mince.obj1.activeSelf, mince.obj2.GetComponent<ApplicatorListener>().enabled));

        ApplicatorListener tikki = Listener("bakedtikki");
        GameObject bun = Obj("bun");
        // tikkiLayer is the bun's first child and starts off; meeting the bun must switch it on
        // and enable obj1's Animator.
        Obj("tikkiLayer", bun).SetActive(false);
        Touch(tikki, bun);
        Assert.Equal((true, true), (bun.transform.GetChild(0).gameObject.activeSelf, tikki.obj1.GetComponent<Animator>().enabled));

        ApplicatorListener tray = Listener("cupcaketray");
        Touch(tray, Obj("ovencollider"));
        Assert.True(tray.obj2.GetComponent<Button>().enabled);

        ApplicatorListener lid = Listener("cookerLid2");
        // A fresh Sprite object lets Assert.Same prove that the lid's own sprite was handed to the
        // cooker's Image.
        lid.GetComponent<Image>().sprite = new Sprite();
        GameObject cooker = Obj("cookerLid", null, typeof(Image));
        cooker.GetComponent<Image>().enabled = false;
        Touch(lid, cooker);
        Assert.Same(lid.GetComponent<Image>().sprite, cooker.GetComponent<Image>().sprite);
        Assert.True(cooker.GetComponent<Image>().enabled);

        ApplicatorListener spoon = Listener("spoon");
        GameObject baked = Obj("finalbaked");
        Touch(spoon, baked);
        // The spoon becomes the parent of finalbaked, and obj's Collider2D is switched on.
        Assert.Same(spoon.transform, baked.transform.parent);
        Assert.True(spoon.obj.GetComponent<Collider2D>().enabled);

        ApplicatorListener noodles = Listener("noodles");
        // The timer starts hidden away from (5, 6, 0); 0.125 s after meeting the frypan it must be
        // shown and sit exactly at the end point.
        noodles.timerEndPoint.position = new Vector3(5, 6, 0);
        noodles.timer.SetActive(false);
        Touch(noodles, Obj("frypan"));
        Player.Run(0.125f);
        Assert.True(noodles.timer.activeSelf);
        Assert.Equal((5f, 6f, 0f), Xyz(noodles.timer));
    }

    [Fact]
    public void TheRollingPinCountsItsStrokesAndGrowsTheDough()
    {
        ApplicatorListener pin = Listener("rolling pin");
        // obj2 is swapped for an active plain object so the clone found later by the name
        // "flour(Clone)" can be checked.
        pin.obj2 = Obj("flour");
        GameObject dough = Obj("dough", null, typeof(Image));
        // Strokes are counted per touch. The first leaves obj off, the second shows obj and hides
        // the dough Image, the third swaps obj for obj1, and 2.125 s after the fourth obj1 has an
        // x scale of 1.1.
        Touch(pin, dough);
        Assert.False(pin.obj.activeSelf);
        Touch(pin, dough);
        Assert.True(pin.obj.activeSelf && !dough.GetComponent<Image>().enabled);
        Touch(pin, dough);
        Assert.True(pin.obj1.activeSelf && !pin.obj.activeSelf);
        Touch(pin, dough);
        Player.Run(2.125f);
        Assert.Equal(1.1f, pin.obj1.transform.localScale.x);

        // Strokes five to eleven, seven touches, must not finish the step; the twelfth hides the
        // pin, shows obj3 and clones the flour at (0.02, -121.4, 0).
        for (int stroke = 5; stroke < 12; stroke++)
        {
            Touch(pin, dough);
        }
        Assert.True(pin.gameObject.activeSelf && !pin.obj3.activeSelf);
        Touch(pin, dough);
        Assert.True(!pin.gameObject.activeSelf && pin.obj3.activeSelf);
        Assert.Equal((0.02f, -121.4f, 0f), Xyz(GameObject.Find("flour(Clone)")));
        Player.Run(2.125f);
        Vector3 scale = pin.obj1.transform.localScale;
        // 2.125 s after the twelfth stroke obj1 has grown to 1.53 on x and y, with z scale 0.
        Assert.Equal((1.53f, 1.53f, 0f), (scale.x, scale.y, scale.z));
    }

    [Fact]
    public void TheBowlShowsTheNextStepOnlyOnceAllSixPiecesAreIn()
    {
        GameObject board = Obj("board");
        GameObject bowl = Obj("bowlCollider");
        GameObject next = Part("next");
        GameObject hint = Part("hint");
        // All six pieces sit under one board, carry the "pieces" tag and share next and hint,
        // while each has its own inBowl part.
        var pieces = Enumerable.Range(0, 6).Select(i => Obj("piece" + i, board).AddComponent<ApplicatorListener>()).ToList();
        foreach (ApplicatorListener piece in pieces)
        {
            piece.gameObject.tag = "pieces";
            piece.obj = Part("inBowl");
            piece.obj1 = board;
            piece.obj2 = next;
            piece.obj3 = hint;
        }
        // Five of six pieces in the bowl leave next and hint off; only the sixth switches both on.
        pieces.Take(5).ToList().ForEach(piece => Touch(piece, bowl));
        Assert.True(pieces[0].obj.activeSelf);
        Assert.False(next.activeSelf || hint.activeSelf);
        Touch(pieces[5], bowl);
        Assert.True(next.activeSelf && hint.activeSelf);
    }

    [Fact]
    public void TheSpoonStepsFinishTwoSecondsLater()
    {
        ApplicatorListener filling = Listener("spoon1");
        // The scoop is the filling spoon's first child; meeting the bowl disables the listener,
        // its collider and the scoop's Image.
        Obj("scoop", filling.gameObject, typeof(Image));
        Touch(filling, Obj("BowlImage"));
        Assert.False(filling.enabled || filling.GetComponent<Collider2D>().enabled || filling.transform.GetChild(0).GetComponent<Image>().enabled);
        Assert.True(filling.obj.activeSelf);

        ApplicatorListener spreading = Listener("spoon2");
        Obj("scoop", spreading.gameObject, typeof(Image));
        foreach (GameObject roll in new[] { spreading.obj2, spreading.obj3 })
        {
            // Each roll gets "roll" at child 0 and an inactive "filled" at child 1, which the
            // finishing step must switch on.
            Obj("roll", roll);
            Obj("filled", roll).SetActive(false);
        }
        Touch(spreading, Obj("dough"));
        Assert.True(spreading.obj.activeSelf && spreading.obj1.GetComponent<Animator>().enabled);

        // One frame short of 2 s neither spoon step has finished; the next frame reaches 2 s and
        // both finish.
        Player.Run(2 - Player.FrameTime);
        Assert.False(filling.obj2.activeSelf || spreading.obj2.GetComponent<Button>().enabled);
        Frame();
        Assert.True(filling.obj2.activeSelf && filling.obj3.GetComponent<ApplicatorListener>().enabled);
        foreach (GameObject roll in new[] { spreading.obj2, spreading.obj3 })
        {
            Assert.True(roll.GetComponent<Button>().enabled && roll.transform.GetChild(1).gameObject.activeSelf);
        }
    }
}
