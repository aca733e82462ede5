/*
 * Cycles this renderer's main texture through Tattos, forward or back, wrapping at either end.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeftDoorTatto : MonoBehaviour {

	public Texture[] Tattos; 
	/// <summary>
	/// Static, so every LeftDoorTatto shares one index.
	/// </summary>
	public static int carIndex = 0;
	public Renderer solKapi;
	public Renderer sagKapi;

	void Start () {
		 solKapi = GetComponent<Renderer> ();
	}


	public void  showNextcar() {
		carIndex++;
		// With three textures, index 2 steps to 3 and wraps to 0.
		if (carIndex > Tattos.Length - 1) {
			carIndex = 0;

		}
		solKapi.material.mainTexture= Tattos [carIndex];
	

	}
	public void  showPreviouscar() {
		carIndex--;
		if (carIndex<0) {
			carIndex = Tattos.Length - 1; 
		}
		solKapi.material.mainTexture= Tattos [carIndex];

	}
}
