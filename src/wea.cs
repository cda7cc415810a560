using UnityEngine;

public class wea:MonoBehaviour{
	private UIColorPicker colorPicker;
	private UIButton chosenColor;
	private UIButton[] recentColors;
	private int numRecent=10;
	public wea(){

	}

	// Use this for initialization
	void Start () {
		// Shows one button 50 pixels in from the top-right corner on start.
		chosenColor = UIButton.create("loadAd.png", "loadAd.png", 0, 0);
		chosenColor.pixelsFromTopRight(50, 50); 
	}
}
