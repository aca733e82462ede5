// Stand-ins for the car-controller asset's scripts, which no registry serves: the controller with the
// fields that DriftManager.cs and wheelactive.cs set, the chase camera and the on-screen controls. The
// vehicle physics, camera following and touch input are not rebuilt, so these have no behaviour of their own.
using UnityEngine;

public class CarControllerV2 : MonoBehaviour
{
    public NGUIController gasPedal, brakePedal, handbrakeGui, rightArrow, leftArrow, boostGui;
    public bool dashBoard, mobileController, NGUIController, steeringWheelControl, autoReverse;
    public Transform FrontLeftWheelTransform, FrontRightWheelTransform, RearLeftWheelTransform, RearRightWheelTransform;
}

public class CarCameraScript : MonoBehaviour
{
}

public class NGUIController : MonoBehaviour
{
}
