/*
 * Each dish screen is played from opening to leaving. Cook boots the navigation on the dish's
 * scene, fills the screen prefab's fields with Screen and wires every named button to the screen's
 * OnFunctionalButton. It then walks the step buttons part by part and checks NextButton and the
 * eating view. Leave clicks NextButton and checks the unlock flag, the scene reached and the tail
 * of the sound and ad log. The oven dishes add PrepareOven before the buttons are made and
 * BakeInTheOven after cooking. Click finds objects by name among active objects, so renaming a
 * field object changes which button a click reaches.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

public class CookingScreenTests : GameTest
{
    /// <summary>
    /// Opens the screen through the navigation, steps its parts with the step buttons, shows
    /// NextButton on top once all pieces are off, and swaps the cooking view for the eating view
    /// with nextButton. The setup runs on the prefab's script before its buttons are made.
    /// </summary>
    private T Cook<T>(GameScene scene, string steps, Action<T> setup = null, params string[] otherButtons) where T : MonoBehaviour
    {
        Boot(scene);
        T prefab = Screen<T>(scene);
        // Only the fields this screen type declares are hidden, so a screen without part5 skips
        // it; starting hidden lets the step asserts see each part switch on.
        foreach (string hidden in new[] { "NextButton", "eating", "part2", "part3", "part4", "part5" }.Where(f => typeof(T).GetField(f) != null))
        {
            Field(prefab, hidden).SetActive(false);
        }
        setup?.Invoke(prefab);
        // The delegate binds OnFunctionalButton by name on the prefab's script; CreateDelegate
        // throws if the type has no parameterless method of that name.
        var handler = (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), prefab, "OnFunctionalButton");
        // Buttons reuses a prefab child that already has the name, such as the NextButton object
        // Screen made, and creates a new child for any name it lacks.
        Buttons(prefab.gameObject, handler, $"NextButton nextButton {steps}".Split(' ').Concat(otherButtons).ToArray());
        Frame();
        // The screen is looked up again after the first frame, so the asserts read the object the
        // navigation actually shows rather than the prefab variable.
        T screen = UnityEngine.Object.FindObjectOfType<T>();

        string[] stepButtons = steps.Split(' ');
        // Step button i hides part(i+1) and shows part(i+2): with two steps part1 gives way to
        // part2 and then part2 to part3.
        for (int i = 0; i < stepButtons.Length; i++)
        {
            Assert.True(Click(stepButtons[i]));
            Assert.False(Field(screen, "part" + (i + 1)).activeSelf);
            Assert.True(Field(screen, "part" + (i + 2)).activeSelf);
        }

        GameObject next = Field(screen, "NextButton");
        // NextButton stays hidden while any piece is active. Once all ten pieces that Screen made
        // are switched off, one frame shows it as the last sibling, which draws on top.
        Frame();
        Assert.False(next.activeSelf);
        foreach (GameObject piece in (GameObject[])typeof(T).GetField("pieces").GetValue(screen))
        {
            piece.SetActive(false);
        }
        Frame();
        Assert.True(next.activeSelf);
        Assert.Same(next.transform, next.transform.parent.GetChild(next.transform.parent.childCount - 1));

        // Screens that declare breakfast use it as the cooking view; every other screen uses
        // making.
        GameObject cooking = Field(screen, typeof(T).GetField("breakfast") != null ? "breakfast" : "making");
        Assert.True(Click("nextButton"));
        Assert.True(!cooking.activeSelf && Field(screen, "eating").activeSelf);
        return screen;
    }

    private void Leave(MonoBehaviour screen, string flag, GameScene to = GameScene.CHARACTERSELECTION)
    {
        // Leaving must set the dish's unlock flag to 1, land on the given scene, and end the log
        // with a button click and an interstitial ad.
        Assert.True(Click("NextButton"));
        Assert.Equal(1, PlayerPrefs.GetInt(flag));
        Assert.Equal(to, Top);
        Assert.EndsWith("[sound] buttonClick\n[ad] interstitial 3\n", Log);
        // The == operator of Unity objects is true for a destroyed object, so this proves the
        // screen was destroyed on leaving.
        Assert.True(screen == null);
    }

    [Fact]
    public void BiryaniStepsToItsThirdPartAndUnlocksPizza()
    {
        // No screen instance is set before the screen is booted.
        Assert.Null(BiryaniMaking.Instance);
        Leave(Cook<BiryaniMaking>(GameScene.BIRYANI, "nextStoveButton nextbirayniButton"), "pizza");
    }

    [Fact]
    public void BurgerStartsTheMincerStepsToItsFourthPartAndUnlocksKabab()
    {
        Assert.Null(BurgerMaking.Instance);
        // The mincer gets a disabled Animator before the buttons are wired, so that clicking
        // powerButton can be seen switching it on.
        BurgerMaking burger = Cook<BurgerMaking>(GameScene.BURGER, "nextIngredientButton nextStoveButton nextburgerButton", b => b.mincer.AddComponent<Animator>().enabled = false, "powerButton");
        Assert.True(Click("powerButton"));
        Assert.True(burger.mincer.GetComponent<Animator>().enabled && !burger.hand.activeSelf);
        Leave(burger, "kabab");
    }

    [Fact]
    public void ChineseRiceStepsToItsFifthPartAndUnlocksCupCake()
    {
        Leave(Cook<ChineseRiceMaking>(GameScene.CHINESERICE, "nextStoveButton nextCuttingButton nextStoveButton1 nextbirayniButton"), "cupCake");
    }

    [Fact]
    public void OmeletteStepsToTheStoveAndUnlocksBiryani()
    {
        Leave(Cook<OmleteMaking>(GameScene.OMLETE, "nextStoveButton"), "biryani");
    }

    // The oven's door, power button and baked food, as the cupcake and kabab screens share them.
    private static void PrepareOven(MonoBehaviour screen, string baked)
    {
        // The door and power button are renamed to the names passed to Cook, so Buttons reuses
        // these objects and Click reaches them by name.
        Field(screen, "closedoor").name = "door";
        Field(screen, "powerbtn").name = "ovenbutton";
        // The Button is added disabled before Buttons runs, so Buttons reuses it instead of adding
        // another and the oven steps decide when it answers.
        Field(screen, "powerbtn").AddComponent<Button>().enabled = false;
        Field(screen, "powerbtn").AddComponent<Animator>().enabled = false;
        Field(screen, "tray").AddComponent<ApplicatorListener>().enabled = false;
        Field(screen, baked).AddComponent<ApplicatorListener>().enabled = false;
        Field(screen, baked).AddComponent<Animator>().enabled = false;
        ((RectTransform)screen.GetType().GetField("timerEndPoint").GetValue(screen)).position = new Vector3(3, 4, 0);
        // The hands, light and timer start hidden so each oven step can be seen showing its own.
        foreach (string hidden in new[] { "opendoor", "trayhand", "powerhand", "cakehand", "light", "timer" })
        {
            Field(screen, hidden).SetActive(false);
        }
    }

    private void BakeInTheOven(MonoBehaviour screen, string baked)
    {
        // shown reads whether a screen field's object is active, which keeps each step's assert to
        // one line.
        Func<string, bool> shown = name => Field(screen, name).activeSelf;
        // Opening the door swaps closedoor for opendoor, hides ovenhand, shows trayhand and
        // enables the tray's listener.
        Assert.True(Click("door"));
        Assert.True(!shown("closedoor") && shown("opendoor") && !shown("ovenhand") && shown("trayhand"));
        Assert.True(Field(screen, "tray").GetComponent<ApplicatorListener>().enabled);
        Assert.True(Click("opendoor"));
        // Closing the door brings back closedoor with its Button disabled and moves the hint from
        // doorhand to powerhand.
        Assert.True(shown("closedoor") && !shown("opendoor") && !shown("doorhand") && shown("powerhand"));
        Assert.False(Field(screen, "closedoor").GetComponent<Button>().enabled);
        Assert.True(Click("ovenbutton"));
        // The power button starts both the button's and the baked food's Animators, and shows the
        // light and timer.
        Assert.True(Field(screen, "powerbtn").GetComponent<Animator>().enabled && Field(screen, baked).GetComponent<Animator>().enabled);
        Assert.True(!shown("powerhand") && shown("light") && shown("timer"));
        Player.Run(0.125f);
        // 0.125 s after power-on the timer must sit at the (3, 4, 0) end point set in PrepareOven.
        Assert.Equal((3f, 4f, 0f), Xyz(Field(screen, "timer")));
        Assert.True(Click("doorbtn"));
        // doorbtn reopens the oven, hides itself, shows cakehand and enables the baked food's
        // listener for the next drag.
        Assert.True(!shown("closedoor") && shown("opendoor") && !shown("doorbtn") && shown("cakehand"));
        Assert.True(Field(screen, baked).GetComponent<ApplicatorListener>().enabled);
        // The oven sounds must play in the order open, close, work, open.
        Assert.Contains("[sound] opendoor\n[sound] closedoor\n[sound] ovenwork\n[sound] opendoor\n", Log);
    }

    [Fact]
    public void CupCakeBakesInTheOvenTakesCreamsAndUnlocksBurger()
    {
        CupCakeMaking cake = Cook<CupCakeMaking>(GameScene.CUPCAKE, "nextOvenButton nextdecorationButton", c => PrepareOven(c, "bakedCake"), "door", "opendoor", "ovenbutton", "doorbtn");
        BakeInTheOven(cake, "bakedCake");
        Leave(cake, "burger");
    }

    [Fact]
    public void EachCreamShowsItsOwnAndTheFifthTapShowsNext()
    {
        CupCakeMaking cake = Cook<CupCakeMaking>(GameScene.CUPCAKE, "nextOvenButton", c =>
            new[] { c.cream, c.cream1, c.cream2, c.cream3, c.cream4, c.next }.ToList().ForEach(o => o.SetActive(false)), "1", "2", "3", "4", "5");
        GameObject[] creams = { cake.cream, cake.cream1, cake.cream2, cake.cream3, cake.cream4 };
        // Taps 1, 2, 3, 4 and 2 again each show only the tapped cream. NextButton appears only
        // after the fifth tap, although the last tap repeats cream 2.
        foreach (string tap in new[] { "1", "2", "3", "4", "2" })
        {
            Assert.False(cake.next.activeSelf);
            Assert.True(Click(tap));
            // Range(1, 5) is compared with the tap, so tap "2" must give false, true, false,
            // false, false.
            Assert.Equal(Enumerable.Range(1, 5).Select(i => i == int.Parse(tap)), creams.Select(c => c.activeSelf));
        }
        Assert.True(cake.next.activeSelf);
    }

    [Fact]
    public void KababBakesInTheOvenStartsTheMincerAndUnlocksSoup()
    {
        KababMaking kabab = Cook<KababMaking>(GameScene.KABAB, "nextIngredientButton nextStoveButton nextburgerButton", k =>
        {
            PrepareOven(k, "bakedKabab");
            k.mincer.AddComponent<Animator>().enabled = false;
        }, "door", "opendoor", "ovenbutton", "doorbtn", "powerButton");
        BakeInTheOven(kabab, "bakedKabab");
        Assert.True(Click("powerButton"));
        Assert.True(kabab.mincer.GetComponent<Animator>().enabled && !kabab.hand.activeSelf);
        Leave(kabab, "soup");
    }

    [Fact]
    public void DumplingDoughsBecomeDumplingsAndCoinsAreCountedOnLeaving()
    {
        DumplingsMaking dumplings = Cook<DumplingsMaking>(GameScene.DUMPLING, "nextdumplingfillingButton nextStoveButton", d =>
        {
            // Every dumpling starts hidden so each roti tap can show one.
            d.dumpling.ToList().ForEach(o => o.SetActive(false));
            d.pastehand.SetActive(false);
            d.powerOn.SetActive(false);
            d.dumplingMachine.AddComponent<Animator>().enabled = false;
            // The three coin buttons call OnCoinsButton directly rather than OnFunctionalButton,
            // and all share the name "coin", so Click reaches one of them.
            GameObject row = Obj("coins", d.CoinsWinnig);
            for (int i = 0; i < 3; i++)
            {
                Obj("coin", row, typeof(Button)).GetComponent<Button>().onClick.AddListener(d.OnCoinsButton);
            }
        }, "roti", "roti (1)", "roti (2)", "roti (3)", "roti (4)", "machineButton");
        for (int i = 0; i < 5; i++)
        {
            // Roti i hides dough[i] and shows dumpling[4 - i], so the dumplings fill in reverse.
            // pastehand shows from the second roti on.
            Assert.True(Click(i == 0 ? "roti" : $"roti ({i})"));
            Assert.True(!dumplings.dough[i].activeSelf && dumplings.dumpling[4 - i].activeSelf && !dumplings.doughhand.activeSelf);
            Assert.Equal(i > 0, dumplings.pastehand.activeSelf);
        }
        Assert.True(Click("machineButton"));
        Assert.True(dumplings.powerOn.activeSelf && !dumplings.hand.activeSelf && dumplings.dumplingMachine.GetComponent<Animator>().enabled);

        // One coin click plays the coin sound and saves Coins as 1; the text only reads "1" after
        // the next frame.
        Assert.True(Click("coin"));
        Assert.EndsWith("[sound] coin\n", Log);
        Assert.Equal(1, PlayerPrefs.GetInt("Coins"));
        Frame();
        Assert.Equal("1", dumplings.CoinText.text);
        // This dish leaves to SELECTION and sets schoolTime, and leaving raises the saved Coins
        // from 1 to 3.
        Leave(dumplings, "schoolTime", GameScene.SELECTION);
        Assert.Equal(3, PlayerPrefs.GetInt("Coins"));
    }

    [Fact]
    public void TheChosenPastaDecidesItsShapeAndWhatGoesOnTheStove()
    {
        // A fresh sprite placed on the fourth baked layer lets Assert.Same prove that all six
        // eating plates take that same sprite.
        var baked = new Sprite();
        PastaMaking pasta = Cook<PastaMaking>(GameScene.PASTA, "nextDoughButton nextShapeButton", p =>
        {
            // powerbtn is renamed so Buttons reuses it as the powerButton the test clicks.
            p.powerbtn.name = "powerButton";
            "grid next pasta pasta1 pasta2 pasta3 pasta4 pasta5 pasta6 shape shape1 shape2 shape3 shape4 shape5 shape6 pastaShape pastaShape1 pastaShape2 pastaShape3 pastaShape4 pastaShape5 pastaShape6"
                .Split(' ').ToList().ForEach(name => Field(p, name).SetActive(false));
            GameObject plates = Obj("plates", p.eatingplate);
            for (int i = 0; i < 6; i++)
            {
                Obj("plate" + i, plates, typeof(Image));
            }
            for (int i = 0; i < 4; i++)
            {
                Obj("layer" + i, p.bakedplate);
            }
            Obj("pasta", p.bakedplate.transform.GetChild(3).gameObject, typeof(Image)).GetComponent<Image>().sprite = baked;
        }, "powerButton", "1", "2", "3", "4", "5", "6", "7", "doneButton", "nextStoveButton");
        Assert.All(pasta.eatingplate.transform.GetChild(0).Cast<Transform>(), plate => Assert.Same(baked, plate.GetComponent<Image>().sprite));

        Assert.True(Click("powerButton"));
        Assert.True(pasta.grid.activeSelf && !pasta.powerbtn.GetComponent<Button>().enabled && !pasta.hand.activeSelf);
        // Choosing "1" and then "3" leaves only pasta2 shown: the last choice wins, and choice 3
        // maps to the third entry.
        Assert.True(Click("1"));
        Assert.True(Click("3"));
        GameObject[] choices = { pasta.pasta, pasta.pasta1, pasta.pasta2, pasta.pasta3, pasta.pasta4, pasta.pasta5, pasta.pasta6 };
        Assert.Equal(new[] { false, false, true, false, false, false, false }, choices.Select(c => c.activeSelf));
        Assert.True(Click("doneButton"));
        // The same third entry carries through from the shape to the stove, which also replaces
        // part3 with part4.
        GameObject[] shapes = { pasta.shape, pasta.shape1, pasta.shape2, pasta.shape3, pasta.shape4, pasta.shape5, pasta.shape6 };
        Assert.Equal(new[] { false, false, true, false, false, false, false }, shapes.Select(s => s.activeSelf));
        Assert.True(!pasta.grid.activeSelf && pasta.next.activeSelf);
        Assert.True(Click("nextStoveButton"));
        GameObject[] stove = { pasta.pastaShape, pasta.pastaShape1, pasta.pastaShape2, pasta.pastaShape3, pasta.pastaShape4, pasta.pastaShape5, pasta.pastaShape6 };
        Assert.Equal(new[] { false, false, true, false, false, false, false }, stove.Select(s => s.activeSelf));
        Assert.True(!pasta.part3.activeSelf && pasta.part4.activeSelf);
        Leave(pasta, "friedEgg");
    }
}
