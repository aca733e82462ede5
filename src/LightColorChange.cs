/*
 * Sets the Lights material colour from three sliders each frame. It stays opaque because
 * three-argument Color has alpha 1. Start zeroes the sliders.
 */
using UnityEngine;
using UnityEngine.UI;
public class LightColorChange : MonoBehaviour {


    public Material Lights;
    public Slider rSlider, bSlider, gSlider;

    void Start()
    {
        rSlider.value = 0f;
        bSlider.value = 0f;
        gSlider.value = 0f;
    }



    void Update()
    {
        Lights.color = new Color(rSlider.value, gSlider.value, bSlider.value);


    }
}
