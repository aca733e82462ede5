/*
 * Colours the glass material from three sliders every frame, with alpha fixed at 0.3. Start seeds
 * each slider at 0.5.
 */
using UnityEngine;
using UnityEngine.UI;
public class GlassColorChange : MonoBehaviour {


    public Material glass;
    public Slider rSlider, bSlider, gSlider;

    void Start()
    {
        rSlider.value = 0.5f;
        bSlider.value = 0.5f;
        gSlider.value = 0.5f;
    }



    void Update()
    {
        glass.color = new Color(rSlider.value, gSlider.value, bSlider.value,0.3f);


    }
}
