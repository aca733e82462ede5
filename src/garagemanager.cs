/*
 * Drives the garage customisation screen: methods wired to UI buttons show one submenu panel, hide
 * others and set a matching view flag. Every frame Update reads those flags, glides the camera
 * toward a fixed point for the chosen view and snaps it to a fixed rotation, using the scene
 * object named target as the destination. Next and Previous part calls are forwarded to the
 * selector components found in Start. tatumenu clears these flags when its side views open, and
 * several openers here clear its flags in turn, so one script steers the camera at a time.
 */
using UnityEngine;
using UnityEngine.UI;

public class garagemanager : MonoBehaviour
{
    /// <summary>
    /// Panels and the camera are assigned in the Inspector; target is overwritten in Start by a
    /// scene lookup.
    /// </summary>
    public  GameObject bodyMenu, wheelMenu, lightMenu, gameCamera, glassMenu, neonMenu, colorMenu, garageMainMenu, spoilerMenu,egzostMenu,suspansionMenu
        ,tatuMenu, target;
    /// <summary>
    /// Each flag that is true makes Update move the camera, so openers set one and clear the rest;
    /// ShowSpoiler and ShowEgzost only touch their own pair.
    /// </summary>
    public  bool bodyShowing = false, wheelShowing = false, lightShowing = false, glassShowing = false,neonShowing=false,spoilerShowing=false,egzostShowing=false;
    public Vector3 lastPosition;
    public float camSpeed = 8f;

    /// <summary>
    /// Found by FindObjectOfType in Start; if one is absent from the scene, the matching Next or
    /// Previous call throws a null reference.
    /// </summary>
    public spoilerselection sp; 
    public ezgosselect ep;
    public WheelSelect ws;
    /// <summary>
    /// Hides every submenu so the screen opens on the main menu; garageMainMenu keeps the state it
    /// has in the scene.
    /// </summary>
    void Start()
    {
        sp = FindObjectOfType<spoilerselection>();
        ep = FindObjectOfType<ezgosselect>();
        ws = FindObjectOfType<WheelSelect>();
        wheelMenu.SetActive(false);
        bodyMenu.SetActive(false);
        lightMenu.SetActive(false);
        glassMenu.SetActive(false);
        neonMenu.SetActive(false);
        colorMenu.SetActive(false);
        spoilerMenu.SetActive(false);
        egzostMenu.SetActive(false);
        suspansionMenu.SetActive(false);
        tatuMenu.SetActive(false);
        // GameObject.Find only returns an active object; tatumenu looks up the same name, so both
        // scripts move one shared target.
        target = GameObject.Find("target");
    }

    public void ColorMenuOpen()
    {
        colorMenu.SetActive(true);
        garageMainMenu.SetActive(false);
    }
    /// <summary>
    /// Returns to the main garage menu and resets the tattoo panels to their main page. View flags
    /// are left unchanged, so the camera stays on the last chosen view.
    /// </summary>
    public void backGarage()
    {
        // Each FindObjectOfType call searches the scene again and throws if no tatumenu exists.
        FindObjectOfType<tatumenu>().tattoLeft.SetActive(false);
        FindObjectOfType<tatumenu>().tattoRight.SetActive(false);
        FindObjectOfType<tatumenu>().tattoMain.SetActive(true);
        tatuMenu.SetActive(false);
        colorMenu.SetActive(false);
        garageMainMenu.SetActive(true);
        spoilerMenu.SetActive(false);
        egzostMenu.SetActive(false);
        wheelMenu.SetActive(false);
    }

    /// <summary>
    /// These six wrappers let buttons on this object reach the selectors, which hold the selection
    /// state.
    /// </summary>
    public void NextWheel()
    {
        ws.NextWheel();
    }
    public void PreviousWheel()
    {
        ws.PreviousWheel();
    }
    public void NextSpoiler()
    {
        sp.NextSpoiler();
    }
    public void PreviousSpoiler()
    {
        sp.PreviousSpoiler();
    }
    public void NextEgzost()
    {
        ep.NextEgzost();
    }
    public void PreviousEgzost()
    {
        ep.PreviousEgzost();
    }
    /// <summary>
    /// Only the spoiler and egzost flags change, so an earlier flag such as wheelShowing stays
    /// true; Update then runs both blocks and the later spoiler block sets the final camera pose.
    /// </summary>
    public void ShowSpoiler()
    {
        spoilerShowing = true;
        egzostShowing = false;
        spoilerMenu.SetActive(true);
        garageMainMenu.SetActive(false);
        egzostMenu.SetActive(false);
        suspansionMenu.SetActive(false);
    }
    public void ShowEgzost()
    {
        egzostShowing = true;
        spoilerShowing = false;
        spoilerMenu.SetActive(false);
        garageMainMenu.SetActive(false);
        egzostMenu.SetActive(true);
        suspansionMenu.SetActive(false);
    }
    /// <summary>
    /// Shows the suspension panel without hiding the others and reuses the body camera view by
    /// setting bodyShowing.
    /// </summary>
    public void suspansionSet()
    {

        egzostShowing = false;
        bodyShowing = true;
        wheelShowing = false;
        lightShowing = false;
        glassShowing = false;
        neonShowing = false;
        spoilerShowing = false;
        suspansionMenu.SetActive(true);

    }

    /// <summary>
    /// Clearing the tatumenu side flags stops its Update from also moving the camera.
    /// </summary>
    public void bodyMenuOpen()
    {
        FindObjectOfType<tatumenu>().leftShowing = false;
        FindObjectOfType<tatumenu>().rightShowing = false;
        egzostShowing = false;
        bodyShowing = true;
        wheelShowing = false;
        lightShowing = false;
        glassShowing = false;
        neonShowing = false;
        spoilerShowing = false;
        neonMenu.SetActive(false);
        bodyMenu.SetActive(true);
        wheelMenu.SetActive(false);
        lightMenu.SetActive(false);
        glassMenu.SetActive(false);
        suspansionMenu.SetActive(false);

    }
    /// <summary>
    /// Touches no view flag, so the camera keeps its pose until a side is picked in tatumenu.
    /// </summary>
    public void tattooOpen()
    {
       
        neonMenu.SetActive(false);
       
        tatuMenu.SetActive(true);
        wheelMenu.SetActive(false);
        lightMenu.SetActive(false);
        glassMenu.SetActive(false);
        suspansionMenu.SetActive(false);
        garageMainMenu.SetActive(false);
    }

    /// <summary>
    /// Unlike the body, light, glass and neon openers, this one also hides garageMainMenu.
    /// </summary>
    public void wheelMenuOpen()
    {
        egzostShowing = false;
        bodyShowing = false;
        wheelShowing = true;
        lightShowing = false;
        glassShowing = false;
        neonShowing = false;
        spoilerShowing = false;
        FindObjectOfType<tatumenu>().leftShowing = false;
        FindObjectOfType<tatumenu>().rightShowing = false;
        neonMenu.SetActive(false);
        bodyMenu.SetActive(false);
        wheelMenu.SetActive(true);
        lightMenu.SetActive(false);
        glassMenu.SetActive(false);
        suspansionMenu.SetActive(false);
        garageMainMenu.SetActive(false);
    }
    public void LightMenu()
    {
        egzostShowing = false;
        bodyShowing = false;
        wheelShowing = false;
        lightShowing = true;
        glassShowing = false;
        neonShowing = false;
        spoilerShowing = false;
        FindObjectOfType<tatumenu>().leftShowing = false;
        FindObjectOfType<tatumenu>().rightShowing = false;
        neonMenu.SetActive(false);
        bodyMenu.SetActive(false);
        wheelMenu.SetActive(false);
        lightMenu.SetActive(true);
        glassMenu.SetActive(false);
        suspansionMenu.SetActive(false);
    }
    public void GlassMenu()
    {
        egzostShowing = false;
        bodyShowing = false;
        wheelShowing = false;
        lightShowing = false;
        glassShowing = true;
        neonShowing = false;
        spoilerShowing = false;
        FindObjectOfType<tatumenu>().leftShowing = false;
        FindObjectOfType<tatumenu>().rightShowing = false;
        neonMenu.SetActive(false);
        bodyMenu.SetActive(false);
        wheelMenu.SetActive(false);
        lightMenu.SetActive(false);
        glassMenu.SetActive(true);
        suspansionMenu.SetActive(false);
    }
    public void NeonMenu()
    {
        egzostShowing = false;
        bodyShowing = false;
        wheelShowing = false;
        lightShowing = false;
        glassShowing = false;
        neonShowing = true;
        spoilerShowing = false;
        FindObjectOfType<tatumenu>().leftShowing = false;
        FindObjectOfType<tatumenu>().rightShowing = false;
        neonMenu.SetActive(true);
        bodyMenu.SetActive(false);
        wheelMenu.SetActive(false);
        lightMenu.SetActive(false);
        glassMenu.SetActive(false);
        suspansionMenu.SetActive(false);
    }
    /// <summary>
    /// Every block starts from lastPosition, the camera position at the start of the frame, so when
    /// several flags are true only the last true block in the order body, light, wheel, glass,
    /// neon, spoiler, egzost decides the result.
    /// </summary>
    void Update()
    {
        lastPosition = gameCamera.transform.position;
       
        if (bodyShowing == true)
        {
            target.transform.position = new Vector3(1007.91f, 1.8f, 1030.58f);
            // MoveTowards advances at most 15 units per second: at 60 frames per second that is
            // 0.25 units a frame, and it stops exactly on the target without overshooting.
            gameCamera.transform.position = Vector3.MoveTowards(lastPosition, target.transform.position, 15f * Time.deltaTime);
            // Rotation is assigned outright, so the camera turns instantly while its position
            // glides.
            gameCamera.transform.rotation = Quaternion.Euler(8.629719f, 52.12f, 0.01264669f);
        }
        

       
        if (lightShowing == true)
        {
            target.transform.position = new Vector3(1008.864f, 2.05663f, 1040.633f);
            gameCamera.transform.position = Vector3.MoveTowards(lastPosition, target.transform.position, 15f * Time.deltaTime);
            gameCamera.transform.rotation = Quaternion.Euler(9.317171f, 149.2713f, 0.004185517f);
        }

      
        if (wheelShowing == true)
        {
            target.transform.position = new Vector3(1009.504f, 0.6036478f, 1034.29f);
            gameCamera.transform.position = Vector3.MoveTowards(lastPosition, target.transform.position, 15f * Time.deltaTime);
            gameCamera.transform.rotation = Quaternion.Euler(8.629717f, 52.59999f, 0.01264432f);
        }

       
        if (glassShowing == true)
        {
            target.transform.position = new Vector3(1010.769f, 1.621853f, 1034.273f);
            gameCamera.transform.position = Vector3.MoveTowards(lastPosition, target.transform.position, 15f * Time.deltaTime);
            gameCamera.transform.rotation = Quaternion.Euler(14.64576f, 89.45648f, 0.01244854f);
        }

       
        if (neonShowing == true)
        {
            target.transform.position = new Vector3(1010.732f, 0.4230201f, 1032.758f);
            gameCamera.transform.position = Vector3.MoveTowards(lastPosition, target.transform.position, 15f * Time.deltaTime);
            gameCamera.transform.rotation = Quaternion.Euler(-3.918149f, 51.29389f, 0.01061523f);
        }

        
        if (spoilerShowing == true)
        {
            target.transform.position = new Vector3(1009.894f, 1.579105f, 1030.225f);
            gameCamera.transform.position = Vector3.MoveTowards(lastPosition, target.transform.position, 15f * Time.deltaTime);
            gameCamera.transform.rotation = Quaternion.Euler(-1.41025f, 52.84142f, -0.1124984f);
        }

      
        // As the last block, this one overrides any other flag left true.
        if (egzostShowing == true)
        {
            target.transform.position = new Vector3(1011.85f, 1.032736f, 1029.65f);
            gameCamera.transform.position = Vector3.MoveTowards(lastPosition, target.transform.position, 15f * Time.deltaTime);
            gameCamera.transform.rotation = Quaternion.Euler(8.285738f, 23.77882f, -0.1138611f);
        }

    }
}
