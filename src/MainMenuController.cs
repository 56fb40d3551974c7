/*
 * Runs the menu. The play button starts an asynchronous scene load and shows its progress on a
 * slider, a second button opens an external store page, and Escape quits.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour {

	public GameObject playButton;
	public GameObject moreGamesButton;
	public UISlider progressBar;
	public AudioSource[] audioListener;

	private AsyncOperation async;
	private bool loading;

	// Use this for initialization
	void Start () {
		Constants.SetStageAndLevelNumber();
		loading=false;
		progressBar.gameObject.SetActive(false);

		UIEventListener.Get (playButton).onClick +=MyClick;
		UIEventListener.Get (moreGamesButton).onClick +=MyClick;

	}
	
	void MyClick(GameObject TempGO)
	{
		// Once a load starts, every later click is ignored.
		if(!loading)
		{
		if(TempGO.name==playButton.name)
		{
			loading=true;
			progressBar.gameObject.SetActive(true);
			if(Application.loadedLevel==0)
			{
				async=Application.LoadLevelAsync(1);
			}
			else 
			{
				async=Application.LoadLevelAsync(0);
			}
		}
		else if(TempGO.name==moreGamesButton.name)
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=DordeLin+Standard+Solutions");
		}

		
		}

		
	}



	// Update is called once per frame
	void Update () {

		if(Input.GetKey(KeyCode.Escape))
		{
			Application.Quit();
		}

		if(loading)
		{
			// Unity reports load progress only up to 0.9 before activation, so dividing by 0.9
			// stretches that range to fill the slider.
			progressBar.sliderValue=async.progress/0.9f;
		}
	}
}
