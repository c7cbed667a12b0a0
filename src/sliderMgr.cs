/*
 * Shows the loading images in turn every 0.2 s. enableSlider stores the chosen level in the static
 * levelIndex, then shows the loading slider and enables its SplashManager.
 */
using UnityEngine;

public class sliderMgr : MonoBehaviour {

	public static int levelIndex = 1;
	public GameObject loadingSlider;

	public GameObject[] loading_images;
	int img_number;
	
	
	
	// Use this for initialization
	void Start () {	

		InvokeRepeating ("change_images", 0.2f, 0.2f);

	}
	
	public void enableSlider (int levelIndex)
	{
		sliderMgr.levelIndex = levelIndex;
		loadingSlider.SetActive (true);
		loadingSlider.GetComponent<SplashManager>().enabled = true;
	}
	
	
	void change_images ()
	{
		foreach (GameObject image in loading_images)
		{
			if (image == loading_images[img_number]) 
			{
				image.SetActive (true);
			}
			
			else
			{
				image.SetActive (false);
			}
			
		}
		
		// img_number cycles 0, 1, 2, 0, so only the first three images appear and the array needs
		// at least three.
		if (img_number < 2) 
		{
			img_number ++;
		}
		
		else
		{
			img_number = 0;
		}
		
	}
}
