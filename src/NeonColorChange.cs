/*
 * Tints the neon Light from three sliders each frame. Start seeds all three at 0.5, a mid grey.
 */
using UnityEngine;
using UnityEngine.UI;
public class NeonColorChange : MonoBehaviour {


    public Light neon;
    public Slider rSlider, bSlider, gSlider;

    void Start()
    {
        rSlider.value = 0.5f;
        bSlider.value = 0.5f;
        gSlider.value = 0.5f;
    }



    void Update()
    {
        neon.color = new Color(rSlider.value, gSlider.value, bSlider.value);


    }
}
