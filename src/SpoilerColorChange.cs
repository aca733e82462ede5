/*
 * Colours the Spoiler material from three sliders every frame, with alpha fixed at 0.3. Start
 * zeroes all three, giving black.
 */
using UnityEngine;
using UnityEngine.UI;
public class SpoilerColorChange : MonoBehaviour {


    public Material Spoiler;
    public Slider rSlider, bSlider, gSlider;

    void Start()
    {
        rSlider.value = 0f;
        bSlider.value = 0f;
        gSlider.value = 0f;
    }



    void Update()
    {
        Spoiler.color = new Color(rSlider.value, gSlider.value, bSlider.value,0.3f);


    }
}
