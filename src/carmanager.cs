/*
 * Marks its GameObject to survive scene loads; Update is empty.
 */
using UnityEngine;

public class carmanager : MonoBehaviour
{
   
    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }

    void Update()
    {
       
    }
}
