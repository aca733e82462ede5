// The host's part of the editor's scenes, which are not written: the objects that the scripts look up or
// are wired to, built by name when a scene loads.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects by name when the scene loads. Find matches a path such as
/// "Canvas/mainmenu" against an object's name and its chain of parents, so the names and parents
/// set here are what the scripts and tests rely on.
/// </summary>
public static class Scenes
{
    // The project's assets, blank placeholders made once, so that paint and tattoos stay on them across scenes.
    static readonly Material body = new Material("body"), wheel = new Material("wheel"), lights = new Material("lights"),
        glass = new Material("glass"), spoiler = new Material("spoiler"), egzost = new Material("egzost"),
        leftDoor = new Material("leftDoor"), rightDoor = new Material("rightDoor");
    /// <summary>
    /// Both door scripts receive this same array, so the three tattoos are shared between them and
    /// are kept across scene loads.
    /// </summary>
    static readonly Texture[] tattoos = { new Texture("tattoo1"), new Texture("tattoo2"), new Texture("tattoo3") };

    /// <summary>
    /// This must run before the first LoadScene, which looks the name up in the builders dictionary
    /// and throws for a name that was never registered. A second call just replaces the builders.
    /// </summary>
    public static void Register()
    {
        SceneManager.Register("MainMenu", () => new GameObject("MainMenu").AddComponent<MainMenu>());
        SceneManager.Register("Garage", Garage);
        SceneManager.Register("game", Game);
    }

    /// <summary>
    /// Objects join the scene's list in the order they are made here, and Find, FindObjectOfType
    /// and the frame loop's Start and Update calls all go through that list in that order.
    /// </summary>
    static void Garage()
    {
        GameObject canvas = new GameObject("Canvas");
        // The canvas panels are all made active; they are children of Canvas, so they resolve as
        // "Canvas/…".
        new GameObject("mainmenu", canvas);
        GameObject modify = new GameObject("modifiyemenu", canvas);
        new GameObject("gamemode", canvas);
        new GameObject("loading", canvas);
        GameObject camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(1005f, 3f, 1025f);
        new GameObject("target");

        // The Player tag is how the tests find this car again, including a car kept from an
        // earlier scene.
        GameObject car = new GameObject("car") { tag = "Player" };
        car.transform.position = new Vector3(1010f, 0f, 1032f);
        car.AddComponent<carmanager>();
        // A disabled behaviour is left out of the frame loop, so the controller gets neither Start
        // nor Update until something enables it.
        car.AddComponent<CarControllerV2>().enabled = false;
        car.AddComponent<wheelactive>();
        Part("body", car, body);
        Part("glass", car, glass);
        Part("lights", car, lights);
        // The neon is a Light on its own child object, and that Light is what NeonColorChange
        // receives instead of a material.
        Light neon = new GameObject("neon", car).AddComponent<Light>();
        // The wheel sets get no Renderer, only their four wheels do. Each wheel's tag matches its
        // name, and FindGameObjectWithTag skips inactive objects, so a tag lookup finds the wheel
        // of the set that is shown.
        GameObject[] wheelSets = Parts("wheels", car, null);
        foreach (GameObject set in wheelSets)
            foreach (string tag in new[] { "WheelFL", "WheelFR", "WheelRL", "WheelRR" })
                Part(tag, set, wheel).tag = tag;
        car.AddComponent<WheelSelect>().carMeshObjs = wheelSets;
        car.AddComponent<spoilerselection>().carMeshObjs = Parts("spoiler", car, spoiler);
        car.AddComponent<ezgosselect>().carMeshObjs = Parts("egzost", car, egzost);
        GameObject left = Part("leftDoor", car, leftDoor);
        // Each door has its own material, so the two doors can show different tattoos from the
        // shared array.
        left.AddComponent<LeftDoorTatto>().Tattos = tattoos;
        GameObject right = Part("rightDoor", car, rightDoor);
        right.AddComponent<RightDoorTatto>().Tattos = tattoos;
        // Only the right door gets imagerotation; the tattoo test expects its texture scale to be
        // flipped to (-1, -1).
        right.AddComponent<imagerotation>();
        // There is one collider per wheel position, named colliderFL to colliderRR under the car,
        // and this same array is handed to SuspansionSet below.
        WheelCollider[] colliders = new[] { "FL", "FR", "RL", "RR" }
            .Select(wheelName => new GameObject("collider" + wheelName, car).AddComponent<WheelCollider>()).ToArray();

        // The colour sub-menus sit under colorMenu, and the suspension menu sits under
        // garageMainMenu rather than the modify menu. Hiding a parent hides its whole branch,
        // because activeInHierarchy checks every parent.
        GameObject garageMain = new GameObject("garageMainMenu", modify), colorMenu = new GameObject("colorMenu", modify),
            bodyMenu = new GameObject("bodyMenu", colorMenu), wheelMenu = new GameObject("wheelMenu", colorMenu),
            lightMenu = new GameObject("lightMenu", colorMenu), glassMenu = new GameObject("glassMenu", colorMenu),
            neonMenu = new GameObject("neonMenu", colorMenu), spoilerMenu = new GameObject("spoilerMenu", modify),
            egzostMenu = new GameObject("egzostMenu", modify), suspansionMenu = new GameObject("suspansionMenu", garageMain),
            tatuMenu = new GameObject("tatuMenu", modify);

        // The managers object is its own root and is never marked kept, so every garage load
        // builds a new one.
        GameObject managers = new GameObject("managers");
        managers.AddComponent<GameManager>();
        garagemanager garage = managers.AddComponent<garagemanager>();
        garage.garageMainMenu = garageMain;
        garage.colorMenu = colorMenu;
        garage.bodyMenu = bodyMenu;
        garage.wheelMenu = wheelMenu;
        garage.lightMenu = lightMenu;
        garage.glassMenu = glassMenu;
        garage.neonMenu = neonMenu;
        garage.spoilerMenu = spoilerMenu;
        garage.egzostMenu = egzostMenu;
        garage.suspansionMenu = suspansionMenu;
        garage.tatuMenu = tatuMenu;
        garage.gameCamera = camera;
        tatumenu tattoo = managers.AddComponent<tatumenu>();
        tattoo.tattoMain = new GameObject("tattoMain", tatuMenu);
        tattoo.tattoLeft = new GameObject("tattoLeft", tatuMenu);
        tattoo.tattoRight = new GameObject("tattoRight", tatuMenu);
        tattoo.gameCamera = camera;
        managers.AddComponent<gecis>();

        // Each paint script gets one shared material and the r, g and b sliders of its own menu,
        // which makes their paths "bodyMenu/r", "bodyMenu/g" and so on.
        BodyColorChange bodyPaint = managers.AddComponent<BodyColorChange>();
        bodyPaint.body = body;
        (bodyPaint.rSlider, bodyPaint.gSlider, bodyPaint.bSlider) = Sliders(bodyMenu);
        WheelColorChange wheelPaint = managers.AddComponent<WheelColorChange>();
        wheelPaint.wheel = wheel;
        (wheelPaint.rSlider, wheelPaint.gSlider, wheelPaint.bSlider) = Sliders(wheelMenu);
        LightColorChange lightPaint = managers.AddComponent<LightColorChange>();
        lightPaint.Lights = lights;
        (lightPaint.rSlider, lightPaint.gSlider, lightPaint.bSlider) = Sliders(lightMenu);
        GlassColorChange glassPaint = managers.AddComponent<GlassColorChange>();
        glassPaint.glass = glass;
        (glassPaint.rSlider, glassPaint.gSlider, glassPaint.bSlider) = Sliders(glassMenu);
        NeonColorChange neonPaint = managers.AddComponent<NeonColorChange>();
        neonPaint.neon = neon;
        (neonPaint.rSlider, neonPaint.gSlider, neonPaint.bSlider) = Sliders(neonMenu);
        SpoilerColorChange spoilerPaint = managers.AddComponent<SpoilerColorChange>();
        spoilerPaint.Spoiler = spoiler;
        (spoilerPaint.rSlider, spoilerPaint.gSlider, spoilerPaint.bSlider) = Sliders(spoilerMenu);
        EgzostColorChange egzostPaint = managers.AddComponent<EgzostColorChange>();
        egzostPaint.egzost = egzost;
        (egzostPaint.rSlider, egzostPaint.gSlider, egzostPaint.bSlider) = Sliders(egzostMenu);

        SuspansionSet suspension = managers.AddComponent<SuspansionSet>();
        // The suspension slider starts with a range of 0 to 1 and a value of 0.
        suspension.suspansion = new GameObject("suspansion", suspansionMenu).AddComponent<Slider>();
        suspension.carColliders = colliders;
    }

    /// <summary>
    /// The game scene builds no car; the car the player drives is the one kept from the garage. The
    /// names "RCCNGUI Root/Controllers/&lt;control&gt;" are the paths the controls are found by.
    /// </summary>
    static void Game()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<CarCameraScript>().enabled = false;
        GameObject controllers = new GameObject("Controllers", new GameObject("RCCNGUI Root"));
        foreach (string control in new[] { "Gas Pedal", "Brake Pedal", "Hand Brake", "Right", "Left", "Boost" })
            new GameObject(control, controllers).AddComponent<NGUIController>();
        new GameObject("DriftManager").AddComponent<DriftManager>().kamera = camera;
    }

    /// <summary>A part of the car, drawn with the material when it has one.</summary>
    static GameObject Part(string name, GameObject parent, Material material)
    {
        GameObject part = new GameObject(name, parent);
        // Without a material the part gets no Renderer, so Show prints nothing about how it is
        // drawn.
        if (material != null) part.AddComponent<Renderer>().material = material;
        return part;
    }

    /// <summary>Three choices of one part, only the first shown.</summary>
    static GameObject[] Parts(string name, GameObject car, Material material)
    {
        // The choices are numbered from 1: Parts("egzost", car, egzost) makes egzost1, which is
        // active, and egzost2 and egzost3, which are not. All three share the one material, so
        // painting changes every choice.
        GameObject[] parts = new GameObject[3];
        for (int i = 0; i < parts.Length; i++)
        {
            parts[i] = Part(name + (i + 1), car, material);
            parts[i].SetActive(i == 0);
        }
        return parts;
    }

    /// <summary>
    /// The sliders are made in the order r, g, b, and the deconstructing assignments in Garage take
    /// them in that same order.
    /// </summary>
    static (Slider r, Slider g, Slider b) Sliders(GameObject menu) =>
        (new GameObject("r", menu).AddComponent<Slider>(), new GameObject("g", menu).AddComponent<Slider>(), new GameObject("b", menu).AddComponent<Slider>());
}
