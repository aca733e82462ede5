/*
 * Drives the scenes built in example/ through the shared, static engine, one frame at a time,
 * calling the scripts' public methods as taps and setting slider values as drags. Results are read
 * back through active-only path lookups, camera positions, material colours and the text sent to
 * standard output. Each test gets its own output writer and starts with no car carried over from
 * the test before it. Load, Wait and OpenGarage each add the frames that a step needs before its
 * effects can be checked.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>What the player does in each scene, through the scenes as example/ builds them.</summary>
public class GameTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this writer holds only the output of the
    /// running test.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// This runs once, before the first test; one registration is enough because the builders
    /// dictionary is static.
    /// </summary>
    static GameTests()
    {
        Scenes.Register();
    }

    public GameTests()
    {
        // Output is redirected before anything prints, so the "loaded" and "opened" lines of this
        // test land in the writer.
        Console.SetOut(output);
        // A car kept by an earlier test would ride into this one.
        GameObject kept = GameObject.FindGameObjectWithTag("Player");
        // Destroy only queues the object; the frame below removes it with its children and calls
        // OnDestroy on its started behaviours.
        if (kept != null) Object.Destroy(kept);
        Engine.Frame();
        // Tests that tap QuitGame leave running false, and it has to be true again for the next
        // test.
        Engine.running = true;
        // These static indexes outlive the scene objects, so they are reset to 0 to match a
        // freshly built garage, where only the first part of each kind is shown.
        WheelSelect.carIndex = spoilerselection.carIndex = ezgosselect.carIndex = 0;
        LeftDoorTatto.carIndex = RightDoorTatto.carIndex = 0;
    }

    /// <summary>
    /// LoadScene builds the scene at once, and the extra frame runs Start on its new behaviours
    /// before the test looks at anything.
    /// </summary>
    static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    /// <summary>
    /// Waits round(seconds × 60) frames: 1.5 s is 90 frames, 0.25 s is 15 and 0.1 s is 6.
    /// </summary>
    static void Wait(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / Time.deltaTime); frame++) Engine.Frame();
    }

    /// <summary>
    /// StartGame is tapped first, since the panel test expects it to bring in the modify menu that
    /// the other garage tests work in.
    /// </summary>
    static garagemanager OpenGarage()
    {
        Load("Garage");
        Object.FindObjectOfType<GameManager>().StartGame();
        return Object.FindObjectOfType<garagemanager>();
    }

    /// <summary>
    /// Only public parameterless methods are found; an unknown name fails with a null reference,
    /// and an exception thrown by the method arrives wrapped in a TargetInvocationException.
    /// </summary>
    static void Tap(object script, string method) => script.GetType().GetMethod(method).Invoke(script, null);

    /// <summary>
    /// The camera is looked up on every use because each scene load builds a new "Main Camera".
    /// </summary>
    static Transform Camera => GameObject.Find("Main Camera").transform;

    [Fact]
    public void MainMenuOpensTheStorePageQuitsAndLoadsTheGarage()
    {
        Load("MainMenu");
        MainMenu menu = Object.FindObjectOfType<MainMenu>();
        menu.RateGame();
        Assert.Contains("opened https://", output.ToString());
        menu.QuitGame();
        Assert.False(Engine.running);
        menu.StartGame();
        // "loaded Garage" is only checked after a frame, because a scene asked for through
        // Application.LoadLevel loads at the end of the frame.
        Engine.Frame();
        Assert.Contains("loaded Garage", output.ToString());
        Assert.NotNull(GameObject.Find("Canvas/mainmenu"));
    }

    [Theory]
    [InlineData("PlayGame")]
    [InlineData("PlayOnline")]
    [InlineData("PlayDrift")]
    public void GaragePanelsSwapAndEachPlayModeLoadsTheGame(string playMode)
    {
        // Find returns null for objects that are inactive or whose parent is, so these asserts
        // check that the panels are hidden once Start has run.
        Load("Garage");
        Assert.Null(GameObject.Find("Canvas/modifiyemenu"));
        Assert.Null(GameObject.Find("Canvas/gamemode"));
        Assert.Null(GameObject.Find("Canvas/loading"));
        GameManager manager = Object.FindObjectOfType<GameManager>();
        manager.StartGame();
        Assert.Null(GameObject.Find("Canvas/mainmenu"));
        Assert.NotNull(GameObject.Find("Canvas/modifiyemenu"));
        manager.RateGame();
        Assert.Contains("opened https://", output.ToString());
        // The loading panel is expected before the frame, and the game scene only after it.
        Tap(manager, playMode);
        Assert.NotNull(GameObject.Find("Canvas/loading"));
        Engine.Frame();
        Assert.Contains("loaded game", output.ToString());
        manager.QuitGame();
        Assert.False(Engine.running);
    }

    // Each view is opened after the body view, so the spoiler and exhaust views must win over its flag.
    [Theory]
    [InlineData("bodyMenuOpen", "bodyMenu", 1007.91f, 1.8f, 1030.58f, 52.12f)]
    [InlineData("wheelMenuOpen", "wheelMenu", 1009.504f, 0.6036478f, 1034.29f, 52.59999f)]
    [InlineData("LightMenu", "lightMenu", 1008.864f, 2.05663f, 1040.633f, 149.2713f)]
    [InlineData("GlassMenu", "glassMenu", 1010.769f, 1.621853f, 1034.273f, 89.45648f)]
    [InlineData("NeonMenu", "neonMenu", 1010.732f, 0.4230201f, 1032.758f, 51.29389f)]
    [InlineData("ShowSpoiler", "spoilerMenu", 1009.894f, 1.579105f, 1030.225f, 52.84142f)]
    [InlineData("ShowEgzost", "egzostMenu", 1011.85f, 1.032736f, 1029.65f, 23.77882f)]
    public void EachViewShowsItsPanelAndGlidesTheCameraToItsTarget(string open, string panel, float x, float y, float z, float turn)
    {
        // garageMainMenu is looked up by name alone; it resolves again after backGarage.
        garagemanager garage = OpenGarage();
        garage.ColorMenuOpen();
        Assert.Null(GameObject.Find("garageMainMenu"));
        garage.bodyMenuOpen();
        Tap(garage, open);
        Assert.NotNull(GameObject.Find(panel));
        // The start position is taken before the frame, so the difference is a single frame's
        // movement.
        Vector3 from = Camera.position, view = new Vector3(x, y, z);
        Engine.Frame();
        Assert.Equal(view, GameObject.Find("target").transform.position);
        // One frame at 15 units a second moves the camera 15 / 60 = 0.25 units toward the target,
        // checked to four decimals.
        Assert.Equal(15f * Time.deltaTime, (Camera.position - from).magnitude, 4);
        Assert.Equal(turn, Camera.rotation.eulerAngles.y);
        // Ninety frames of 0.25 units cover 22.5 units, more than the distance to any of these
        // views. MoveTowards then returns the target itself, so the field-by-field comparison is
        // exact.
        Wait(1.5f);
        Assert.Equal(view, Camera.position);
        garage.backGarage();
        Assert.NotNull(GameObject.Find("garageMainMenu"));
        Assert.Null(GameObject.Find("colorMenu"));
    }

    [Theory]
    [InlineData("bodyMenuOpen", "bodyMenu", "car/body", 1f)]
    [InlineData("wheelMenuOpen", "wheelMenu", "car/wheels1/WheelFL", 0.3f)]
    [InlineData("LightMenu", "lightMenu", "car/lights", 1f)]
    [InlineData("GlassMenu", "glassMenu", "car/glass", 0.3f)]
    [InlineData("NeonMenu", "neonMenu", "car/neon", 1f)]
    [InlineData("ShowSpoiler", "spoilerMenu", "car/spoiler1", 0.3f)]
    [InlineData("ShowEgzost", "egzostMenu", "car/egzost1", 0.3f)]
    public void PaintTakesTheColourOfTheSliders(string open, string menu, string part, float alpha)
    {
        garagemanager garage = OpenGarage();
        garage.ColorMenuOpen();
        Tap(garage, open);
        // Red is left as it is and read back below, so whatever value it holds, the paint must
        // match it.
        GameObject.Find(menu + "/g").GetComponent<Slider>().value = 0.25f;
        GameObject.Find(menu + "/b").GetComponent<Slider>().value = 1f;
        Engine.Frame();
        GameObject painted = GameObject.Find(part);
        // The neon part has a Light rather than a Renderer, so its colour is read first and the
        // material is read only when there is no Light.
        Color colour = painted.GetComponent<Light>()?.color ?? painted.GetComponent<Renderer>().material.color;
        Assert.Equal(GameObject.Find(menu + "/r").GetComponent<Slider>().value, colour.r);
        Assert.Equal((0.25f, 1f, alpha), (colour.g, colour.b, colour.a));
    }

    [Theory]
    [InlineData("NextWheel", "PreviousWheel", "car/wheels")]
    [InlineData("NextSpoiler", "PreviousSpoiler", "car/spoiler")]
    [InlineData("NextEgzost", "PreviousEgzost", "car/egzost")]
    public void PartsStepAndWrapWithExactlyOneShown(string next, string previous, string part)
    {
        garagemanager garage = OpenGarage();
        // Lists which of the parts numbered 1 to 3 are active; stepping back from 1 is expected to
        // wrap to 3, and stepping on from 3 to wrap to 1.
        int[] Shown() => Enumerable.Range(1, 3).Where(i => GameObject.Find(part + i) != null).ToArray();
        Tap(garage, next);
        Assert.Equal(new[] { 2 }, Shown());
        Tap(garage, previous);
        Assert.Equal(new[] { 1 }, Shown());
        Tap(garage, previous);
        Assert.Equal(new[] { 3 }, Shown());
        Tap(garage, next);
        Assert.Equal(new[] { 1 }, Shown());
    }

    [Fact]
    public void DoorTattoosStepAndWrapAndTheRightOneIsTurned()
    {
        OpenGarage();
        LeftDoorTatto left = Object.FindObjectOfType<LeftDoorTatto>();
        RightDoorTatto right = Object.FindObjectOfType<RightDoorTatto>();
        Material leftDoor = left.GetComponent<Renderer>().material, rightDoor = right.GetComponent<Renderer>().material;
        // The door materials are static and kept across tests, so the right door's scale is reset
        // here before its flip is checked.
        rightDoor.mainTextureScale = new Vector2(1f, 1f);
        left.showNextcar();
        right.showPreviouscar();
        Engine.Frame();
        // Left steps from index 0 to 1 (tattoo2), and right steps back from 0 and wraps to 2
        // (tattoo3).
        Assert.Equal(("tattoo2", "tattoo3"), (leftDoor.mainTexture.name, rightDoor.mainTexture.name));
        Assert.Equal(new Vector2(-1f, -1f), rightDoor.mainTextureScale);
        // Two more steps take the left door from 1 through 2 and back to 0, and one step takes the
        // right door from 2 to 0. Both are checked without a frame.
        left.showNextcar();
        left.showNextcar();
        right.showNextcar();
        Assert.Equal(("tattoo1", "tattoo1"), (leftDoor.mainTexture.name, rightDoor.mainTexture.name));
    }

    [Fact]
    public void TattooSideViewsClearTheGarageViews()
    {
        garagemanager garage = OpenGarage();
        tatumenu tattoo = Object.FindObjectOfType<tatumenu>();
        // Reads the garage's public view flags; each tattoo side view is expected to clear
        // whichever view was opened just before it.
        bool AnyView() => garage.bodyShowing || garage.wheelShowing || garage.lightShowing || garage.glassShowing
            || garage.neonShowing || garage.spoilerShowing || garage.egzostShowing;
        garage.tattooOpen();
        garage.NeonMenu();
        tattoo.left();
        Assert.False(AnyView());
        Assert.NotNull(GameObject.Find("tatuMenu/tattoLeft"));
        garage.ShowSpoiler();
        tattoo.right();
        Assert.False(AnyView());
        Assert.Null(GameObject.Find("tatuMenu/tattoMain"));
        Wait(1f);
        // After 60 frames the camera is expected to have reached the right-side tattoo view.
        Assert.Equal(new Vector3(1015.957f, 1.231268f, 1034.531f), Camera.position);
        garage.ShowEgzost();
        tattoo.back();
        Assert.False(AnyView() || tattoo.leftShowing || tattoo.rightShowing);
        Assert.NotNull(GameObject.Find("tatuMenu/tattoMain"));
        garage.backGarage();
        Assert.Null(GameObject.Find("tatuMenu"));
    }

    [Fact]
    public void SuspensionSliderSetsAllFourWheelsWithinItsRange()
    {
        garagemanager garage = OpenGarage();
        garage.suspansionSet();
        Slider slider = GameObject.Find("suspansionMenu/suspansion").GetComponent<Slider>();
        WheelCollider[] wheels = new[] { "FL", "FR", "RL", "RR" }.Select(w => GameObject.Find("car/collider" + w).GetComponent<WheelCollider>()).ToArray();
        // Each pair is a slider drag and the suspension expected on all four wheels; the test
        // expects 0.5 and 0 to end at 0.3 and 0.1, the ends of the slider's range, since
        // Slider.value clamps to its range.
        foreach ((float drag, float distance) in new[] { (0.2f, 0.2f), (0.5f, 0.3f), (0f, 0.1f) })
        {
            slider.value = drag;
            Engine.Frame();
            Assert.All(wheels, wheel => Assert.Equal(distance, wheel.suspensionDistance));
        }
    }

    [Fact]
    public void DriftSetsTheKeptCarUpAfterAThirdOfASecondAndEscapeGoesBack()
    {
        // Choosing the second wheel set and painting the body blue are both checked again after
        // the trip to the game scene.
        garagemanager garage = OpenGarage();
        garage.NextWheel();
        garage.ColorMenuOpen();
        garage.bodyMenuOpen();
        GameObject.Find("bodyMenu/b").GetComponent<Slider>().value = 1f;
        Engine.Frame();
        CarControllerV2 controller = Object.FindObjectOfType<CarControllerV2>();
        Assert.Same(GameObject.Find("car/wheels2/WheelFL").transform, controller.FrontLeftWheelTransform);
        Assert.Same(GameObject.Find("car/wheels2/WheelRR").transform, controller.RearRightWheelTransform);
        // The car is held here so that it can be compared with the car the garage builds when the
        // player comes back.
        GameObject car = GameObject.FindGameObjectWithTag("Player");
        Object.FindObjectOfType<GameManager>().PlayDrift();
        // LoadScene removes every root not marked by DontDestroyOnLoad, so the car is still found
        // below only if it was kept.
        Engine.Frame();
        CarCameraScript chase = Object.FindObjectOfType<CarCameraScript>();
        // Fifteen frames reach 0.25 s, short of a third of a second, so nothing is set up yet. Six
        // more frames reach 0.35 s, and an Invoke runs in the first frame whose time is at or past
        // its due time.
        Wait(0.25f);
        Assert.False(controller.enabled || chase.enabled || controller.gasPedal != null);
        Wait(0.1f);
        Assert.True(controller.enabled && chase.enabled && controller.mobileController);
        Assert.False(Object.FindObjectOfType<wheelactive>().enabled);
        Assert.Equal(new Vector3(933.53f, 386.39f, 233.19f), car.transform.position);
        Assert.Same(GameObject.Find("RCCNGUI Root/Controllers/Boost").GetComponent<NGUIController>(), controller.boostGui);
        Assert.NotNull(GameObject.Find("car/wheels2"));
        Assert.Equal(1f, GameObject.Find("car/body").GetComponent<Renderer>().material.color.b);
        // The writer is cleared so that the "loaded Garage" line below can only come from the
        // Escape frame.
        output.GetStringBuilder().Clear();
        // Escape is held for this one frame only, since the frame clears held keys at its end.
        Engine.Frame(null, KeyCode.Escape);
        Assert.False(chase.enabled);
        Assert.Contains("loaded Garage", output.ToString());
        // FindGameObjectWithTag returns the first active tagged object in creation order, so the
        // old car would be found first if it had survived; the new garage car is expected instead.
        Assert.NotSame(car, GameObject.FindGameObjectWithTag("Player"));
    }

    [Fact]
    public void GarageShowsAnInterstitialAtItsStart()
    {
        Load("Garage");
        // The line is printed by InterstitialAd.Show during the frame after loading.
        Assert.Contains("interstitial YOUR_AD_UNIT_ID shown", output.ToString());
    }
}
