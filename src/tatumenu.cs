/*
 * Handles the tattoo screen's side views: the buttons swap between the main, left and right panels
 * and set leftShowing or rightShowing, and Update glides the camera toward a fixed point for that
 * side while snapping its rotation. It moves the same target object as garagemanager, and each
 * button clears all of garagemanager's view flags so that script's Update leaves the camera alone.
 */
using UnityEngine;
using UnityEngine.UI;
public class tatumenu : MonoBehaviour
{
    public  GameObject tattoLeft, tattoRight, tattoMain, gameCamera;
    public  Vector3 lastPosition;
    public  bool leftShowing, rightShowing;
    public GameObject target;
    public garagemanager gm;
    /// <summary>
    /// gm and target come from scene lookups; if either is missing, the handlers or Update throw a
    /// null reference.
    /// </summary>
    void Start()
    {
        tattoRight.SetActive(false);
        tattoLeft.SetActive(false);
        leftShowing = false;
        rightShowing = false;
        gm = FindObjectOfType<garagemanager>();
        target = GameObject.Find("target");
    }

    void Update()
    {
        lastPosition = gameCamera.transform.position;
        // Same stepping as garagemanager, 15 units per second from the frame's starting position;
        // the handlers keep the two flags exclusive, so one block runs.
        if (leftShowing == true)
        {
            target.transform.position = new Vector3(1008.702f, 0.9890341f, 1034.234f);
           gameCamera.transform.position = Vector3.MoveTowards(lastPosition, target.transform.position, 15f * Time.deltaTime);
            gameCamera.transform.rotation = Quaternion.Euler(2.269585f, 89.55448f, -0.1208191f);
        }

        if (rightShowing == true)
        {
            target.transform.position = new Vector3(1015.957f, 1.231268f, 1034.531f);
            gameCamera.transform.position = Vector3.MoveTowards(lastPosition, target.transform.position, 15f * Time.deltaTime);
            gameCamera.transform.rotation = Quaternion.Euler(10.52001f, -89.98153f, -0.1231689f);
        }

    }

    public void right()
    {
        tattoRight.SetActive(true);
        tattoLeft.SetActive(false);
        tattoMain.SetActive(false);
        rightShowing = true;
        leftShowing = false;
        gm.egzostShowing = false;
        gm.bodyShowing = false;
        gm.wheelShowing = false;
        gm.lightShowing = false;
        gm.glassShowing = false;
        gm.neonShowing = false;
        gm.spoilerShowing = false;



    }
    /// <summary>
    /// Clears every view flag on both scripts, so neither Update moves the camera and it stays
    /// where it stopped.
    /// </summary>
    public void back()
    {
        tattoRight.SetActive(false);
        tattoLeft.SetActive(false);
        tattoMain.SetActive(true);
        rightShowing = false;
        leftShowing = false;
        gm.egzostShowing = false;
        gm.bodyShowing = false;
        gm.wheelShowing = false;
        gm.lightShowing = false;
        gm.glassShowing = false;
        gm.neonShowing = false;
        gm.spoilerShowing = false;


    }
    public void left()
    {
        tattoRight.SetActive(false);
        tattoLeft.SetActive(true);
        tattoMain.SetActive(false);
        leftShowing = true;
        rightShowing = false;
        gm.egzostShowing = false;
        gm.bodyShowing = false;
        gm.wheelShowing = false;
        gm.lightShowing = false;
        gm.glassShowing = false;
        gm.neonShowing = false;
        gm.spoilerShowing = false;

    }
}
