/*
 * Mirrors this object's texture on both axes by setting its material tiling to (-1, -1) every
 * frame.
 */
using UnityEngine;

public class imagerotation : MonoBehaviour
{
    public  Renderer rend;
    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    void Update()
    {
        rend.material.mainTextureScale = new Vector2(-1, -1);
    }
}
