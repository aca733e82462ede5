/*
 * Every frame looks up the active objects tagged WheelFL, WheelFR, WheelRL and WheelRR and passes
 * their transforms to the car controller, so it follows whichever wheel objects are active.
 */
using UnityEngine;

public class wheelactive : MonoBehaviour
{
    public  CarControllerV2 cc;
    void Start()
    {
        cc = FindObjectOfType<CarControllerV2>();
    }

    void Update()
    {
        cc.FrontLeftWheelTransform = GameObject.FindGameObjectWithTag("WheelFL").transform;
        cc.FrontRightWheelTransform = GameObject.FindGameObjectWithTag("WheelFR").transform;
        cc.RearLeftWheelTransform = GameObject.FindGameObjectWithTag("WheelRL").transform;
        cc.RearRightWheelTransform = GameObject.FindGameObjectWithTag("WheelRR").transform;
    }
}
