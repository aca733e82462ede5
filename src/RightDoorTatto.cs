/*
 * Cycles this renderer's main texture through Tattos, forward or back, wrapping at either end.
 */
using UnityEngine;
using UnityEngine.UI;
public class RightDoorTatto : MonoBehaviour {

	public Texture[] Tattos; 
	/// <summary>
	/// Static and separate from LeftDoorTatto's index, so both doors step independently.
	/// </summary>
	public static int carIndex = 0;
	public Renderer sagKapi;

	void Start () {
		sagKapi = GetComponent<Renderer> ();
	}

	public void  showNextcar() {
		carIndex++;
		if (carIndex > Tattos.Length - 1) {
			carIndex = 0;

		}
		sagKapi.material.mainTexture= Tattos [carIndex];


	}
	public void  showPreviouscar() {
		carIndex--;
		if (carIndex<0) {
			// Index 0 steps to -1 and wraps to the last texture.
			carIndex = Tattos.Length - 1; 
		}
		sagKapi.material.mainTexture= Tattos [carIndex];

	}

}
