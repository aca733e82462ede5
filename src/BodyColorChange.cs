/*
 * Sets the body material's colour every frame from three sliders, which Start seeds first.
 */
using UnityEngine;
using UnityEngine.UI;
public class BodyColorChange : MonoBehaviour {

   
    public Material body;   
    public Slider rSlider, bSlider, gSlider;

    void Start()
    {
        rSlider.value = 0.2f;
        bSlider.value = 0.3f;
        gSlider.value = 0.4f;
    }

    

    void Update()
    {
        // Color takes red, green, blue in that order, so the seeded sliders give (0.2, 0.4, 0.3).
        body.color = new Color(rSlider.value, gSlider.value, bSlider.value);
        
     
    }
}
