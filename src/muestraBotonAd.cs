/*
 * When Unity calls Start, creates a UIButton at 0,0 using loadAd.png for both images, then
 * repositions it with pixelsFromTopRight(50, 50).
 */
using UnityEngine;

public class muestraBotonAd:MonoBehaviour{
	private UIColorPicker colorPicker;
	private UIButton botonAd;
	private UIButton[] recentColors;
	private int numRecent=10;
	public muestraBotonAd(){

	}

	// Use this for initialization
	void Start () {
		botonAd = UIButton.create("loadAd.png", "loadAd.png", 0, 0);
		botonAd.pixelsFromTopRight(50, 50); 
	}
}
