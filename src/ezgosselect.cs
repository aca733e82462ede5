/*
 * Keeps exactly one object from carMeshObjs active: Next and Previous step a static index with
 * wraparound, hide every object, then show the chosen one.
 */
using UnityEngine;

public class ezgosselect : MonoBehaviour
{

    public GameObject[]  carMeshObjs;
    /// <summary>
    /// Being static, the index is shared by every instance and keeps its value across scene loads.
    /// </summary>
    public static int carIndex = 0;

    public void NextEgzost()
    {
        carIndex++;
        // With three objects, index 2 steps to 3 and wraps to 0; an empty array makes the final
        // indexing throw.
        if (carIndex > carMeshObjs.Length - 1)
        {
            carIndex = 0;
        }
        for (int i = 0; i <= carMeshObjs.Length - 1; i++)
        {
            carMeshObjs[i].SetActive(false);
        }
        carMeshObjs[carIndex].SetActive(true);
    }
    public void PreviousEgzost()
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
