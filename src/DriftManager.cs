/*
 * Sets up the drift scene. After a short delay it finds the player-tagged car and the main camera,
 * turns on their controller and camera scripts, and moves the car to a fixed start point. It also
 * binds the on-screen NGUI controls to the scene's CarControllerV2. Pressing Escape turns the
 * camera script off, destroys the car and loads the Garage scene.
 */
using UnityEngine;

public class DriftManager : MonoBehaviour {
    public CarControllerV2 cc;
    public GameObject araba;
    public GameObject kamera;
    void Start () {
        // findObject runs 0.3 s after Start. Until then araba and kamera hold only their Inspector
        // values, which Update reads on Escape.
        Invoke("findObject",0.3f);
	}
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {            
            kamera.GetComponent<CarCameraScript>().enabled = false;
            Destroy(araba);
            Application.LoadLevel("Garage");

        }
    }
    public void findObject()
    {
        araba = GameObject.FindGameObjectWithTag("Player");
        araba.GetComponent<CarControllerV2>().enabled = true;
        kamera = GameObject.Find("Main Camera");
        araba.transform.position = new Vector3(933.53f, 386.39f, 233.19f);
        kamera.GetComponent<CarCameraScript>().enabled = true;
        FindObjectOfType<wheelactive>().enabled = false;
        cc = FindObjectOfType<CarControllerV2>();
        // Each control is found by its full hierarchy path. If a node is renamed, Find returns
        // null and GetComponent throws.
        cc.gasPedal = GameObject.Find("RCCNGUI Root/Controllers/Gas Pedal").GetComponent<NGUIController>();
        cc.brakePedal = GameObject.Find("RCCNGUI Root/Controllers/Brake Pedal").GetComponent<NGUIController>();
        cc.handbrakeGui = GameObject.Find("RCCNGUI Root/Controllers/Hand Brake").GetComponent<NGUIController>();
        cc.rightArrow = GameObject.Find("RCCNGUI Root/Controllers/Right").GetComponent<NGUIController>();
        cc.leftArrow = GameObject.Find("RCCNGUI Root/Controllers/Left").GetComponent<NGUIController>();
        cc.boostGui = GameObject.Find("RCCNGUI Root/Controllers/Boost").GetComponent<NGUIController>();
        cc.dashBoard = true;
        cc.mobileController = true;
        cc.NGUIController = true;
        cc.steeringWheelControl = true;
        cc.autoReverse = true;
    }

}
