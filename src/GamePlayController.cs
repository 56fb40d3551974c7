/*
 * Runs one level's game flow: it routes UI button clicks, moves the camera rig between four player
 * positions, and keeps five health values (four players and a target) that enemies lower through
 * the PlayerNDamaged messages. Weapon actions go by SendMessage to the object tagged WeaponManager
 * and ad calls go to ourAds; both use DontRequireReceiver, so a missing handler is skipped. Update
 * shows health on sliders and ends the game when any value reaches zero. Pause and game over both
 * set Time.timeScale to 0.5, and the per-frame checks here and in the tank script need exactly 1,
 * so both states stop that logic.
 */
using UnityEngine;

public class GamePlayController : MonoBehaviour {

	public GameObject pauseButton,resumeButton,replayButton,mainMenuButton,pausePanel,playerControlObject,changeWeaponButton,shootButton,zoomButton,openGateObject,player1Button,player2Button,player3Button,player4Button;
	public GameObject[] blinkObject;
	public GameObject mainMenuFromLosePanel,mainMenuFromLevelUp,nextLevelButton,retryLevelButton;
	public UISlider player1DamageBar,player2DamageBar,player3DamageBar,player4DamageBar,TargetObjectDamageBar;
	public GameObject gameOverPanel;
	public GameObject[] selectedPlayerSprites;
	public GameObject[] playerPositions;
	public GameObject tempForReferenceGO;
	private float player1Health,player2Health,player3Health,player4Health,TargetHealth;
	private bool GameOver;
	private int selectedPlayer;
	/// <summary>
	/// The last weapon index of each player, stored when switching away from that player and sent
	/// back when switching to them.
	/// </summary>
	public int[] playersWeaponsOnLast;
	public GameObject[] playerUnderAttackSprite;
	public AudioClip gateClosingSound;
	public GameObject ourAds;
	public GameObject blinkPlayer;
	public GameObject ImageCaptureButton;
	public AudioSource[] audioListener;
	/// <summary>
	/// Static, so screenshot numbering keeps counting across scene reloads within one run.
	/// </summary>
	static int imagecouter=0;
	// Use this for initialization
	void Start () {

		playersWeaponsOnLast=new int[4];
		playersWeaponsOnLast[0]=0;
		playersWeaponsOnLast[1]=0;
		playersWeaponsOnLast[2]=0;
		playersWeaponsOnLast[3]=0;


		GameOver=false;
		player1Health=100;
		player2Health=100;
		player3Health=100;
		player4Health=100;
		TargetHealth=100;

		// All buttons share MyClick, which tells them apart by GameObject name, so each button
		// needs a distinct name.
		UIEventListener.Get (zoomButton).onClick +=MyClick;
		// The shoot button uses onPress so that both press and release reach MyPress.
		UIEventListener.Get (shootButton).onPress +=MyPress;
		UIEventListener.Get (changeWeaponButton).onClick +=MyClick;
		UIEventListener.Get (resumeButton).onClick +=MyClick;
		UIEventListener.Get (replayButton).onClick +=MyClick;
		UIEventListener.Get (mainMenuButton).onClick +=MyClick;
		UIEventListener.Get (pauseButton).onClick +=MyClick;
		UIEventListener.Get (player1Button).onClick +=MyClick;
		UIEventListener.Get (player2Button).onClick +=MyClick;
		UIEventListener.Get (player3Button).onClick +=MyClick;
		UIEventListener.Get (player4Button).onClick +=MyClick;
		UIEventListener.Get (mainMenuFromLosePanel).onClick +=MyClick;
		UIEventListener.Get (mainMenuFromLevelUp).onClick +=MyClick;
		UIEventListener.Get (nextLevelButton).onClick +=MyClick;
		UIEventListener.Get (retryLevelButton).onClick +=MyClick;
		UIEventListener.Get (ImageCaptureButton).onClick +=MyClick;


		Time.timeScale=1;
		pausePanel.SetActive(false);

		// Starts on player 1's position; unlike a player-button click, this does not copy the
		// rotation.
		playerControlObject.transform.position=playerPositions[0].transform.position;

		selectedPlayer=0;
		for(int i=0;i<selectedPlayerSprites.Length;i++)
		{
			if(i==selectedPlayer)
			{
				selectedPlayerSprites[i].SetActive(true);
			}
			else
			{
				selectedPlayerSprites[i].SetActive(false);
			}
		}

	
		// Must be found before any click, since every weapon action is sent to this object.
		tempForReferenceGO=GameObject.FindGameObjectWithTag("WeaponManager");

	}
	
	/// <summary>
	/// Only the first branch whose button name matches runs. The four player branches differ only
	/// in their index.
	/// </summary>
	void MyClick(GameObject tempGO)
	{
		if(tempGO.name==player1Button.name)
		{
			tempForReferenceGO.SendMessage("DisableZoom",SendMessageOptions.DontRequireReceiver);
			// Saves the outgoing player's weapon before selectedPlayer changes; in the other order
			// the weapon would be stored under the new player. Example: on player 1 holding weapon
			// 2, clicking player 3 stores 2 in slot 0 and sends slot 2 (0 at start).
			playersWeaponsOnLast[selectedPlayer]=PlayerPrefs.GetInt("SelectedWeaponOfPlayer");
			selectedPlayer=0;
			tempForReferenceGO.SendMessage("SelectedWeaponUpdate",(playersWeaponsOnLast[selectedPlayer]),SendMessageOptions.DontRequireReceiver);
		

			// Rotation comes from the position object. Update keeps that object in step with the
			// rig while its player is selected, so the player's last view direction comes back.
			playerControlObject.transform.position=playerPositions[0].transform.position;
			playerControlObject.transform.rotation=playerPositions[0].transform.rotation;
			
			for(int i=0;i<selectedPlayerSprites.Length;i++)
			{
				if(i==selectedPlayer)
				{
					selectedPlayerSprites[i].SetActive(true);
				}
				else
				{
					selectedPlayerSprites[i].SetActive(false);
				}
			}
			
		}
		else if(tempGO.name==player2Button.name)
		{
			tempForReferenceGO.SendMessage("DisableZoom",SendMessageOptions.DontRequireReceiver);
			playersWeaponsOnLast[selectedPlayer]=PlayerPrefs.GetInt("SelectedWeaponOfPlayer");
			selectedPlayer=1;
			tempForReferenceGO.SendMessage("SelectedWeaponUpdate",(playersWeaponsOnLast[selectedPlayer]),SendMessageOptions.DontRequireReceiver);
			
			
			playerControlObject.transform.position=playerPositions[1].transform.position;
			playerControlObject.transform.rotation=playerPositions[1].transform.rotation;

			
			for(int i=0;i<selectedPlayerSprites.Length;i++)
			{
				if(i==selectedPlayer)
				{
					selectedPlayerSprites[i].SetActive(true);
				}
				else
				{
					selectedPlayerSprites[i].SetActive(false);
				}
			}
			
		}
		else if(tempGO.name==player3Button.name)
		{
			tempForReferenceGO.SendMessage("DisableZoom",SendMessageOptions.DontRequireReceiver);
			playersWeaponsOnLast[selectedPlayer]=PlayerPrefs.GetInt("SelectedWeaponOfPlayer");
			selectedPlayer=2;
			tempForReferenceGO.SendMessage("SelectedWeaponUpdate",playersWeaponsOnLast[selectedPlayer] ,SendMessageOptions.DontRequireReceiver);
			
			
			playerControlObject.transform.position=playerPositions[2].transform.position;
			playerControlObject.transform.rotation=playerPositions[2].transform.rotation;
			
			for(int i=0;i<selectedPlayerSprites.Length;i++)
			{
				if(i==selectedPlayer)
				{
					selectedPlayerSprites[i].SetActive(true);
				}
				else
				{
					selectedPlayerSprites[i].SetActive(false);
				}
			}
			
		}
		else if(tempGO.name==player4Button.name)
		{
			tempForReferenceGO.SendMessage("DisableZoom",SendMessageOptions.DontRequireReceiver);
			playersWeaponsOnLast[selectedPlayer]=PlayerPrefs.GetInt("SelectedWeaponOfPlayer");
			selectedPlayer=3;
			tempForReferenceGO.SendMessage("SelectedWeaponUpdate",playersWeaponsOnLast[selectedPlayer],SendMessageOptions.DontRequireReceiver );
			

			playerControlObject.transform.position=playerPositions[3].transform.position;
			playerControlObject.transform.rotation=playerPositions[3].transform.rotation;
			
			for(int i=0;i<selectedPlayerSprites.Length;i++)
			{
				if(i==selectedPlayer)
				{
					selectedPlayerSprites[i].SetActive(true);
				}
				else
				{
					selectedPlayerSprites[i].SetActive(false);
				}
			}
			
		}
		
		// Pause and play Clicks
		
		
		else if(tempGO.name == pauseButton.name)
		{
			ourAds.SendMessage("ShowAdmobInter",SendMessageOptions.DontRequireReceiver );
			ourAds.SendMessage("ShowAdmobBanner",SendMessageOptions.DontRequireReceiver );
			// Half speed rather than zero: the gameplay checks need a time scale of exactly 1, so
			// they stop, while physics and animation keep running slowly.
			Time.timeScale=0.5f;
			if(PlayerPrefs.GetInt("Sound")==1)
			{
				GetComponent<AudioSource>().PlayOneShot(gateClosingSound);
			}
			
			
			pausePanel.SetActive(true);

		}
		
		
		else if(tempGO.name == resumeButton.name)
		{
			
			ourAds.SendMessage("HideAdmobBanner",SendMessageOptions.DontRequireReceiver );
			Time.timeScale=1;
			if(PlayerPrefs.GetInt("Sound")==1)
			{
				GetComponent<AudioSource>().PlayOneShot(gateClosingSound);
			}
			
			openGateObject.SetActive(true);
			pausePanel.SetActive(false);
		}
		
		else if(tempGO.name == replayButton.name || tempGO.name == retryLevelButton.name)
		{
			ourAds.SendMessage("HideAdmobBanner",SendMessageOptions.DontRequireReceiver );
			// Reloads the current scene by index; Start then resets health, time scale and
			// selection.
			Application.LoadLevel(Application.loadedLevel);
			
		}
		
		else if(tempGO.name == mainMenuButton.name || tempGO.name == mainMenuFromLosePanel.name || tempGO.name == mainMenuFromLevelUp.name)
		{
			
			Application.LoadLevel(0);
		}
		
		
		else if(tempGO.name == changeWeaponButton.name)
		{
		
			tempForReferenceGO.SendMessage("ChangeWeapon",SendMessageOptions.DontRequireReceiver);
			
		}
		
		else if(tempGO.name == zoomButton.name)
		{
			tempForReferenceGO.SendMessage("Zoom",SendMessageOptions.DontRequireReceiver);
			
		}
		
		else if(tempGO.name == nextLevelButton.name)
		{
			// The next level is stored first; reloading the scene by name then sets it up.
			PlayerPrefs.SetInt("MyLevel", PlayerPrefs.GetInt("MyLevel")+1);
			Application.LoadLevel(Application.loadedLevelName);
			
		}
		else if(tempGO.name == ImageCaptureButton.name)
		{
			// Names the files Image0, Image1 and so on, captured at four times the screen
			// resolution.
			Application.CaptureScreenshot("Image"+imagecouter,4);
			imagecouter++;
		}


	}
		
		/// <summary>
		/// Press down sends Shoot and release sends StopShoot, so the weapon object sees the whole
		/// hold.
		/// </summary>
		void MyPress(GameObject tempGO,bool ispressed)
		{
			if(ispressed)
			{
				if(tempGO.name == shootButton.name)
				{
					tempForReferenceGO.SendMessage("Shoot",SendMessageOptions.DontRequireReceiver);
				}
			}
			else
			{
				if(tempGO.name == shootButton.name)
				{
					tempForReferenceGO.SendMessage("StopShoot",SendMessageOptions.DontRequireReceiver);
				}
			}
			
			
			
			
			
			Debug.Log("Is Pressed"+ispressed);
			
		}


	
	/// <summary>
	/// Blinks this player's indicator, or blinkPlayer when player 1 is selected and already below
	/// 75. The check reads health before this hit: at 75.1 the indicator blinks, then health drops
	/// to 74.8. Health is not clamped at zero, and Update treats zero or less as game over.
	/// Player2Damaged to Player4Damaged do the same with their own index.
	/// </summary>
	void Player1Damaged(float damage)
	{

		if(selectedPlayer==0)
		{
			if(player1Health<75)
			{
				blinkPlayer.SendMessage("BlinkSpriteMethod",SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				blinkObject[0].SendMessage("BlinkSpriteMethod",SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
			blinkObject[0].SendMessage("BlinkSpriteMethod",SendMessageOptions.DontRequireReceiver);
	}

		player1Health-=damage;

	}
	void Player2Damaged(float damage)
	{
			
		if(selectedPlayer==1)
		{
			if(player2Health<75)
			{
				blinkPlayer.SendMessage("BlinkSpriteMethod",SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				blinkObject[1].SendMessage("BlinkSpriteMethod",SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
			blinkObject[1].SendMessage("BlinkSpriteMethod",SendMessageOptions.DontRequireReceiver);
		}
		player2Health-=damage;

		
	}
	void Player3Damaged(float damage)
	{
		if(selectedPlayer==2)
		{
			if(player3Health<75)
			{
				blinkPlayer.SendMessage("BlinkSpriteMethod",SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				blinkObject[2].SendMessage("BlinkSpriteMethod",SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
			blinkObject[2].SendMessage("BlinkSpriteMethod",SendMessageOptions.DontRequireReceiver);
		}
		player3Health-=damage;
		
	}
	void Player4Damaged(float damage)
	{

		if(selectedPlayer==3)
		{
			if(player4Health<75)
			{
				blinkPlayer.SendMessage("BlinkSpriteMethod",SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				blinkObject[3].SendMessage("BlinkSpriteMethod",SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
			blinkObject[3].SendMessage("BlinkSpriteMethod",SendMessageOptions.DontRequireReceiver);
		}
		player4Health-=damage;

		
		
	}
	
	/// <summary>
	/// The target uses blinkObject slot 4, so that array needs at least five entries.
	/// </summary>
	void TargetObject(float damage)
	{


		blinkObject[4].SendMessage("BlinkSpriteMethod",SendMessageOptions.DontRequireReceiver);

		TargetHealth-=damage;
		
	}

	
	// Update is called once per frame
	void Update () {

		if(Time.timeScale==1)
		{

			// Copies the rig's rotation back to the selected position every frame, and a later
			// switch back to this player restores it.
			playerPositions[selectedPlayer].transform.rotation=playerControlObject.transform.rotation;

			// Sliders take 0 to 1, so 100 health shows as full and 50 as half.
			player1DamageBar.sliderValue=player1Health/100.0f;
			player2DamageBar.sliderValue=player2Health/100.0f;
			player3DamageBar.sliderValue=player3Health/100.0f;
			player4DamageBar.sliderValue=player4Health/100.0f;
			TargetObjectDamageBar.sliderValue=TargetHealth/100.0f;



		if(player1Health<=0 || player2Health<=0 || player3Health<=0 || player4Health<=0 || TargetHealth<=0)
		{

			// GameOver limits the sound, panel and ads to one time; the 0.5 time scale set below
			// also keeps this block from running on later frames.
			if(!GameOver)
			{
				if(PlayerPrefs.GetInt("Sound")==1)
				{
					GetComponent<AudioSource>().PlayOneShot(gateClosingSound);
				}
				
				gameOverPanel.SetActive(true);
				ourAds.SendMessage("ShowAdmobInter",SendMessageOptions.DontRequireReceiver );
				ourAds.SendMessage("ShowAdmobBanner",SendMessageOptions.DontRequireReceiver );


			}

			Time.timeScale=0.5f;
			GameOver=true;
		}



		}

	}

	/// <summary>
	/// The argument is replaced by 100, so any call refills all five values to full; the caps keep
	/// each at most 100.
	/// </summary>
	void AddHealth(float health)
	{
		health=100;
		player1Health+=health;
		if(player1Health>100)
		{
			player1Health=100;
		}
		player2Health+=health;
		if(player2Health>100)
		{
			player2Health=100;
		}
		player3Health+=health;
		if(player3Health>100)
		{
			player3Health=100;
		}
		player4Health+=health;
		if(player4Health>100)
		{
			player4Health=100;
		}
		TargetHealth+=health;
		if(TargetHealth>100)
		{
			TargetHealth=100;
		}
	}
}
