/*
 * Shows one object from carMeshObjs at a time, stepping forward or back with wrap-around.
 */
using UnityEngine;

public class WheelSelect : MonoBehaviour {
    public GameObject[] carMeshObjs;
    /// <summary>
    /// Static, so all WheelSelect instances share the chosen index.
    /// </summary>
    public static int carIndex = 0;
    public void NextWheel(){

        carIndex++;

        if (carIndex > carMeshObjs.Length - 1){
            carIndex = 0;

        }

        // Every object is hidden first, then only the one at carIndex is shown. With three
        // objects, NextWheel from index 2 wraps to 0.
        for (int i = 0; i <= carMeshObjs.Length - 1; i++)
        {

            carMeshObjs[i].SetActive(false);
        }

        carMeshObjs[carIndex].SetActive(true);


    }

    public void PreviousWheel()
    {

        carIndex--;

        if (carIndex < 0)
        {
            carIndex = carMeshObjs.Length - 1;
        }

        for (int i = 0; i <= carMeshObjs.Length - 1; i++)
        {

            carMeshObjs[i].SetActive(false);
        }

        carMeshObjs[carIndex].SetActive(true);


    }


}
