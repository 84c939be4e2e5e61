/*
 * Drives the intro, main menu, navigation, dish selection, sound manager, counter and eating
 * scripts on objects built here. Each test reads results from positions, active flags, saved prefs
 * and the console log. Timing asserts pair Player.Run with a final Frame to check state just
 * before and just after a deadline.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void IntroGlidesInAndSwitchesOffFourSecondsAfterStart()
    {
        GameObject intro = Obj("startScene");
        var start = intro.AddComponent<StartScene>();
        start.startScene = intro;
        start.character = Obj("character", intro);
        start.text = Obj("text", intro);
        start.characterEndPoint = (RectTransform)Obj("characterEndPoint", intro).transform;
        start.textEndPoint = (RectTransform)Obj("textEndPoint", intro).transform;
        // The z values of the end points are not used: the character ends at z 0 and the text
        // keeps its own starting z of 7.
        start.characterEndPoint.position = new Vector3(2, 3, 9);
        start.textEndPoint.position = new Vector3(4, -1, 0);
        start.text.transform.position = new Vector3(0, 0, 7);

        Frame();
        Player.Run(0.125f);
        Assert.Equal((2f, 3f, 0f), Xyz(start.character));
        // After 0.125 s the character has arrived while the text is still on its way.
        Assert.InRange(start.text.transform.position.x, 0.1f, 3.9f);
        Player.Run(1);
        Assert.Equal((4f, -1f, 7f), Xyz(start.text));
        // The first frame plus 0.125, 1 and 4 - 1.125 - FrameTime adds up to exactly 4 s, so the
        // intro is still on; one more frame switches it off.
        Player.Run(4 - 1.125f - Player.FrameTime);
        Assert.True(intro.activeSelf);
        Frame();
        Assert.False(intro.activeSelf);
    }

    [Fact]
    public void MainMenuShowsAdsOpensStoresAndPlayLeadsToCharacterSelectionTwoSecondsLater()
    {
        Boot(GameScene.MAINMENU);
        var menu = navigation.MainMenu.AddComponent<MainMenuManager>();
        menu.particlePrefab = Obj("particle");
        Buttons(navigation.MainMenu, menu.onGUI, "playButton", "rateusButton", "moreAppButton");
        Frame();
        Frame();
        // Two frames are enough for the menu to show a banner and an interstitial.
        Assert.Contains("[ad] banner 0\n[ad] interstitial 0\n", Log);

        Assert.True(Click("rateusButton"));
        Assert.True(Click("moreAppButton"));
        // The rate-us and more-apps buttons each open a store link, in that order.
        Assert.Contains("[url] https://play.google.com/store/apps/details?id=com.example.cookinggame\n[url] https://play.google.com/store/apps/developer?id=Example+Developer\n", Log);
        Assert.True(Click("playButton"));
        Assert.EndsWith("[sound] play\n[ad] interstitial 1\n", Log);
        // Play clones the particle prefab at (0, 0.75, 0).
        Assert.Equal((0f, 0.75f, 0f), Xyz(GameObject.Find("particle(Clone)")));

        // One frame before 2 s the menu is still on top at full music volume; the next frame opens
        // character selection and drops the volume to 0.2.
        Player.Run(2 - Player.FrameTime);
        Assert.Equal(GameScene.MAINMENU, Top);
        Assert.Equal(1f, SoundManager.instance.backgroundLoop.volume);
        Frame();
        Assert.Equal(GameScene.CHARACTERSELECTION, Top);
        Assert.Equal(0.2f, SoundManager.instance.backgroundLoop.volume);
    }

    [Fact]
    public void NavigationOpensTheLaunchScreenAndReplacesScreens()
    {
        Boot(GameScene.MAINMENU);
        Frame();
        // Booting sets a 1024x768 full-screen mode, and the shown menu's Canvas uses the main
        // camera.
        Assert.Contains("[screen] 1024x768 full screen\n", Log);
        GameObject menu = GameObject.Find("MainMenu");
        Assert.True(menu.GetComponent<Canvas>().worldCamera == Camera.main);

        // ReplaceScene destroys the old screen and pushes the new one; ToArray lists the top
        // first, so SELECTION comes before MAINMENU.
        navigation.ReplaceScene(GameScene.SELECTION);
        Assert.True(menu == null);
        Assert.True(GameObject.Find("Selection").activeSelf);
        Assert.Equal(new object[] { GameScene.SELECTION, GameScene.MAINMENU }, navigation.navigationStack.ToArray());
        // ReplaceSceneWithClear leaves only the new scene on the stack.
        navigation.ReplaceSceneWithClear(GameScene.BURGER);
        Assert.Equal(new object[] { GameScene.BURGER }, navigation.navigationStack.ToArray());
    }

    [Theory]
    [InlineData(GameScene.CHARACTERSELECTION, GameScene.MAINMENU)]
    [InlineData(GameScene.SELECTION, GameScene.CHARACTERSELECTION)]
    [InlineData(GameScene.BURGER, GameScene.SELECTION)]
    [InlineData(GameScene.BIRYANI, GameScene.SELECTION)]
    [InlineData(GameScene.CUPCAKE, GameScene.SELECTION)]
    [InlineData(GameScene.PASTA, GameScene.SELECTION)]
    [InlineData(GameScene.PIZZA, GameScene.SELECTION)]
    [InlineData(GameScene.SOUP, GameScene.SELECTION)]
    [InlineData(GameScene.KABAB, GameScene.SELECTION)]
    [InlineData(GameScene.OMLETE, GameScene.SELECTION)]
    [InlineData(GameScene.DUMPLING, GameScene.SELECTION)]
    [InlineData(GameScene.CHINESERICE, GameScene.SELECTION)]
    public void BackKeyGoesOneLevelUpWithAFreshHistory(GameScene from, GameScene to)
    {
        Boot(GameScene.MAINMENU);
        Frame();
        navigation.ReplaceScene(from);
        Frame();
        Assert.Equal(from, Top);
        Player.PressKey(KeyCode.Escape);
        Frame();
        // Escape leaves only the scene one level up on the stack and does not quit below the main
        // menu.
        Assert.Equal(new object[] { to }, navigation.navigationStack.ToArray());
        Assert.DoesNotContain("[quit]", Log);
    }

    [Fact]
    public void BackKeyOnTheMainMenuQuits()
    {
        Boot(GameScene.MAINMENU);
        Frame();
        Assert.DoesNotContain("[quit]", Log);
        Player.PressKey(KeyCode.Escape);
        Frame();
        Assert.EndsWith("[quit]\n", Log);
    }

    /// <summary>
    /// These arrays pair up by index: the field at index 0, "dumpligs", goes with flag "dumpling",
    /// and "Omlete" goes with "friedEgg".
    /// </summary>
    private static readonly string[] DishFields = { "dumpligs", "Soup", "Burger", "Biryani", "Cupcake", "Pasta", "Pizza", "Kabab", "Omlete" };
    private static readonly string[] DishFlags = { "dumpling", "soup", "burger", "biryani", "cupCake", "pasta", "pizza", "kabab", "friedEgg" };

    // Each dish is a locked button named as OnLevelButtons compares, with its lock as first child.
    private SelectionScript SelectionScreen()
    {
        Boot(GameScene.SELECTION);
        var selection = navigation.Selection.AddComponent<SelectionScript>();
        for (int i = 0; i < DishFields.Length; i++)
        {
            // Each dish object is named after its flag so Buttons reuses it as the button; its
            // first child is the lock.
            GameObject dish = Obj(DishFlags[i], navigation.Selection);
            Obj("lock", dish);
            Buttons(navigation.Selection, selection.OnLevelButtons, DishFlags[i]);
            // The Button is disabled after Buttons adds it, so every dish starts locked.
            dish.GetComponent<Button>().enabled = false;
            typeof(SelectionScript).GetField(DishFields[i]).SetValue(selection, dish.transform);
        }
        // chineseRice gets an enabled button with no field or lock, so it can be opened without a
        // flag.
        Buttons(navigation.Selection, selection.OnLevelButtons, "chineseRice");
        Frame();
        return Object.FindObjectOfType<SelectionScript>();
    }

    private static bool Locked(SelectionScript selection, string field)
    {
        var dish = (Transform)typeof(SelectionScript).GetField(field).GetValue(selection);
        // A dish counts as locked only while its lock shows and its Button is disabled.
        return dish.GetChild(0).gameObject.activeSelf && !dish.GetComponent<Button>().enabled;
    }

    [Fact]
    public void SavedFlagsUnlockDishesAndEachDishButtonOpensItsScreen()
    {
        Assert.Null(SelectionScript.Instance);
        SelectionScript selection = SelectionScreen();
        Assert.All(DishFields, field => Assert.True(Locked(selection, field)));
        foreach (string flag in DishFlags)
        {
            PlayerPrefs.SetInt(flag, 1);
        }
        // Flags set to 1 after start unlock every dish on the next frame.
        Frame();
        Assert.All(DishFields, field => Assert.False(Locked(selection, field)));

        var screens = new (string, GameScene)[]
        {
            ("burger", GameScene.BURGER), ("biryani", GameScene.BIRYANI), ("cupCake", GameScene.CUPCAKE),
            ("friedEgg", GameScene.OMLETE), ("kabab", GameScene.KABAB), ("pasta", GameScene.PASTA),
            ("pizza", GameScene.PIZZA), ("soup", GameScene.SOUP), ("chineseRice", GameScene.CHINESERICE),
            ("dumpling", GameScene.DUMPLING)
        };
        foreach ((string button, GameScene screen) in screens)
        {
            // The selection screen is reopened before each click, and a frame passes so Click
            // finds its newly shown buttons.
            navigation.ReplaceScene(GameScene.SELECTION);
            Frame();
            Assert.True(Click(button));
            Assert.Equal(screen, Top);
            Assert.EndsWith("[sound] buttonClick\n", Log);
        }
    }

    [Fact]
    public void AFlagOtherThanOneLeavesTheDishLocked()
    {
        SelectionScript selection = SelectionScreen();
        // Only the value 1 unlocks a dish: 2 and 0 both leave every dish locked, and the disabled
        // button makes the click return false.
        PlayerPrefs.SetInt("burger", 2);
        PlayerPrefs.SetInt("soup", 0);
        Frame();
        Assert.All(DishFields, field => Assert.True(Locked(selection, field)));
        Assert.False(Click("burger"));
        Assert.Equal(GameScene.SELECTION, Top);
    }

    private static void PlayEverySound(SoundManager sound)
    {
        sound.PlayButtonClickSound();
        sound.PlaybtnSound();
        sound.PlayCoinSoud();
        sound.PlayEatingSound();
        sound.PlayLevelCompleteSound();
        sound.PlayOpenOvenDoorSound();
        sound.PlayCloseOvenDoorSound();
        sound.PlayOvenProcessSound();
    }

    [Fact]
    public void SoundManagerPlaysEachClipOneShotAndSetsTheBackgroundLoop()
    {
        SoundManager sound = Sound();
        PlayEverySound(sound);
        // Each play method logs its own clip once, in call order.
        Assert.Equal("[sound] buttonClick\n[sound] play\n[sound] coin\n[sound] eating\n[sound] levelComplete\n[sound] opendoor\n[sound] closedoor\n[sound] ovenwork\n", Log);
        sound.SetBackgroundMusicVolume(0.2f);
        sound.SetBackgroundMusicPitch(1.5f);
        Assert.Equal((0.2f, 1.5f), (sound.backgroundLoop.volume, sound.backgroundLoop.pitch));
    }

    [Fact]
    public void AnUnassignedClipIsSkipped()
    {
        // With no clips assigned, every play method writes nothing.
        PlayEverySound(Obj("SoundManager", null, typeof(AudioSource)).AddComponent<SoundManager>());
        Assert.Equal("", Log);
    }

    private class AsksForSound : MonoBehaviour
    {
        public SoundManager found;

        void Awake()
        {
            found = SoundManager.instance;
        }
    }

    [Fact]
    public void SoundManagerStaysOneAndIsFoundBeforeItWakes()
    {
        GameObject scene = Obj("scene");
        scene.SetActive(false);
        // The asking script is made before the SoundManager inside an inactive scene, so both wake
        // when the scene is switched on.
        var asks = Obj("asks", scene).AddComponent<AsksForSound>();
        var first = Obj("first", scene).AddComponent<SoundManager>();
        scene.SetActive(true);
        // SoundManager.instance returns the scene's manager even to a script that woke with it.
        Assert.Same(first, asks.found);

        var copy = Obj("copy").AddComponent<SoundManager>();
        // A second SoundManager is destroyed at once, and instance still names the first.
        Assert.True(copy == null);
        Assert.Same(first, SoundManager.instance);
    }

    [Fact]
    public void CounterCountsToEightEveryTwoSecondsThenShowsTheSpoon()
    {
        var count = Obj("counter").AddComponent<counter>();
        count.CounterText = Obj("text", null, typeof(Text)).GetComponent<Text>();
        count.spoon = Obj("spoon");
        count.timer = Obj("timer");
        count.spoon.SetActive(false);

        Frame();
        // The counter shows "1" after its first frame and adds one every 2 s: at 2 s it still
        // reads "1", and one frame later it reads "2".
        Assert.Equal("1", count.CounterText.text);
        Player.Run(2 - Player.FrameTime);
        Assert.Equal("1", count.CounterText.text);
        Frame();
        Assert.Equal("2", count.CounterText.text);
        // At 14 s plus one frame the count has reached 1 + 7 = 8.
        Player.Run(12);
        Assert.Equal("8", count.CounterText.text);
        // At exactly 15 s the spoon is still hidden; the next frame shows it, hides the timer and
        // leaves the count at 8.
        Player.Run(1 - Player.FrameTime);
        Assert.False(count.spoon.activeSelf);
        Frame();
        Assert.Equal(("8", true, false), (count.CounterText.text, count.spoon.activeSelf, count.timer.activeSelf));
    }

    [Fact]
    public void TappingTheFoodShowsTheEatingFaceForTwoSecondsThenRemovesIt()
    {
        Sound();
        GameObject food = Obj("food", null, typeof(Image));
        var eat = food.AddComponent<eating>();
        eat.eatingFace = Obj("eatingFace");
        eat.lips = Obj("lips");
        eat.eatingParticle = Obj("particle");
        eat.eatingFace.SetActive(false);
        Frame();

        // A tap hides the food's Image, shows the eating face, hides the lips, clones the particle
        // at (-0.24, -0.09, 0) and plays the eating sound.
        food.SendMessage("OnMouseDown");
        Assert.Equal((false, true, false), (food.GetComponent<Image>().enabled, eat.eatingFace.activeSelf, eat.lips.activeSelf));
        Assert.Equal((-0.24f, -0.09f, 0f), Xyz(GameObject.Find("particle(Clone)")));
        Assert.EndsWith("[sound] eating\n", Log);
        // The food and face stay up until 2 s. One frame later the face is hidden, the lips return
        // and the food is switched off.
        Player.Run(2 - Player.FrameTime);
        Assert.True(food.activeSelf && eat.eatingFace.activeSelf);
        Frame();
        Assert.Equal((false, true, false), (eat.eatingFace.activeSelf, eat.lips.activeSelf, food.activeSelf));
    }
}
