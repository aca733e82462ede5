/*
 * Cycles spoiler objects so one stays active, stepping a static index that wraps at both ends.
 */
using UnityEngine;

public class spoilerselection : MonoBehaviour
{
    public  GameObject[] carMeshObjs;
    /// <summary>
    /// Static, so every instance shares it and it outlives scene loads; it is separate from
    /// ezgosselect's field of the same name.
    /// </summary>
    public static int carIndex = 0;

    public void NextSpoiler()
    {
        carIndex++;
        if (carIndex > carMeshObjs.Length - 1)
        {
            carIndex = 0;
        }
        for (int i = 0; i <= carMeshObjs.Length - 1; i++)
        {
            carMeshObjs[ i].SetActive(false);
        }
        carMeshObjs[carIndex].SetActive(true);
    }
    public void PreviousSpoiler()
    {
        carIndex--;
        // With four objects, index 0 steps to -1 and wraps to 3; an empty array makes the final
        // indexing throw.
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
