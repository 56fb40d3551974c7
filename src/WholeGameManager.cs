/*
 * Sets up one level of the scene from the saved "MyLevel" number and runs that level's countdown.
 * Start spawns two base-camp copies for the level, moves the truck to one of six start markers
 * found by name, raises a flag for some levels, then makes the ad manager calls. Update calls
 * Timer every frame. Timer counts 180 seconds down and, when time runs out, shows the failed panel
 * and makes the failure ad calls once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class WholeGameManager : MonoBehaviour
{


    /// <summary>
    /// Set to this instance in Start, so until this component's Start has run it is null or still
    /// holds whatever was assigned before.
    /// </summary>
    public static WholeGameManager ins;


    public  Text TimerText;
    public  GameObject failedMissionCanvas;
    public  GameObject loadingpanel;
    public  GameObject failedpanel;
    public  GameObject pausepanel;
    public  GameObject completepanel;
    /// <summary>
    /// Templates for Instantiate: each level copies two of them at the template's own position and
    /// rotation, so where a template sits decides where its copy appears.
    /// </summary>
    public Transform BaseCamp1;
    public Transform BaseCamp4Newest;
    public Transform BaseCamp6;
    public Transform BaseCamp2;
    public Transform BaseCamp5Newest;
    public Transform BaseCamp3;
    public Transform BaseCamp4;
    public Transform BaseCamp6New;
    public Transform BaseCamp5;
    public Transform BaseCamp3New;
    public Transform BaseCamp2New;
    public Transform BaseCamp1New;
    public Transform BaseCamp3Newest;
    public Transform BaseCamp6Newest;
    public Transform BaseCamp5New;
    public Transform BaseCamp2Newest;
    public Transform BaseCamp1Newest;
    public Transform BaseCamp4New;
    /// <summary>
    /// Never copied, only moved: Start overwrites its position with a start marker's position.
    /// </summary>
    public Transform Truck;

    /// <summary>
    /// Filled in Start by GameObject.Find, which matches the exact scene object name; a missing
    /// marker leaves its field null, and the level that uses it then throws when reading its
    /// transform.
    /// </summary>
    GameObject TruckPosition1;
    GameObject TruckPosition6;
    GameObject TruckPosition2;
    GameObject TruckPosition3;
    GameObject TruckPosition4;
    GameObject TruckPosition5;


    /// <summary>
    /// Raised in Start for levels 4, 5, 6, 8, 9 and 10 only; nothing here lowers them, so a value
    /// set in the Inspector remains.
    /// </summary>
    public bool L4, L5, L6, L8, L9, L10;

    //Time
    float MyTime = 180f;


    // Use this for initialization
    void Start()
    {
        ins = this;

        TruckPosition1 = GameObject.Find("TruckStaringPosition1");
        TruckPosition6 = GameObject.Find("TruckStaringPosition6");
        TruckPosition2 = GameObject.Find("TruckStaringPosition2");
        TruckPosition3 = GameObject.Find("TruckStaringPosition3");
        TruckPosition4 = GameObject.Find("TruckStaringPosition4");
        TruckPosition5 = GameObject.Find("TruckStaringPosition5");




        // GetInt returns 0 when "MyLevel" was never saved. A value of 0, or any value above 10,
        // matches no branch, so no camps are spawned and the truck keeps its scene position, while
        // the ad calls at the end still run.
        if ((PlayerPrefs.GetInt("MyLevel")) == 1)
        {
            Instantiate(BaseCamp1, BaseCamp1.transform.position, BaseCamp1.transform.rotation);
            Instantiate(BaseCamp4Newest, BaseCamp4Newest.transform.position, BaseCamp4Newest.transform.rotation);
            Truck.transform.position = TruckPosition1.transform.position;

        }


        else if ((PlayerPrefs.GetInt("MyLevel")) == 2)
        {
            Instantiate(BaseCamp6, BaseCamp6.transform.position, BaseCamp6.transform.rotation);
            Instantiate(BaseCamp4Newest, BaseCamp4Newest.transform.position, BaseCamp4Newest.transform.rotation);
            Truck.transform.position = TruckPosition6.transform.position;

        }
        else if ((PlayerPrefs.GetInt("MyLevel")) == 3)
        {
            Instantiate(BaseCamp2, BaseCamp2.transform.position, BaseCamp2.transform.rotation);
            Instantiate(BaseCamp5Newest, BaseCamp5Newest.transform.position, BaseCamp5Newest.transform.rotation);
            Truck.transform.position = TruckPosition2.transform.position;

        }
        else if ((PlayerPrefs.GetInt("MyLevel")) == 4)
        {

            L4 = true;

            Instantiate(BaseCamp3, BaseCamp3.transform.position, BaseCamp3.transform.rotation);
            Instantiate(BaseCamp4Newest, BaseCamp4Newest.transform.position, BaseCamp4Newest.transform.rotation);
            Truck.transform.position = TruckPosition3.transform.position;

        }
        else if ((PlayerPrefs.GetInt("MyLevel")) == 5)
        {

            L5 = true;

            Instantiate(BaseCamp4, BaseCamp4.transform.position, BaseCamp4.transform.rotation);
            Instantiate(BaseCamp6New, BaseCamp6New.transform.position, BaseCamp6New.transform.rotation);
            Truck.transform.position = TruckPosition4.transform.position;

        }
        else if ((PlayerPrefs.GetInt("MyLevel")) == 6)
        {

            L6 = true;
            Instantiate(BaseCamp5, BaseCamp5.transform.position, BaseCamp5.transform.rotation);
            Instantiate(BaseCamp3New, BaseCamp3New.transform.position, BaseCamp3New.transform.rotation);
            Truck.transform.position = TruckPosition5.transform.position;

        }


        ///////Level 2 sec
        else if ((PlayerPrefs.GetInt("MyLevel")) == 7)
        {
            // Markers are shared between levels: marker 2 serves levels 3 and 7, marker 1 serves
            // levels 1 and 10, marker 3 serves 4 and 8, and marker 5 serves 6 and 9.
            Instantiate(BaseCamp2New, BaseCamp2New.transform.position, BaseCamp2New.transform.rotation);
            Instantiate(BaseCamp1New, BaseCamp1New.transform.position, BaseCamp1New.transform.rotation);
            Truck.transform.position = TruckPosition2.transform.position;

        }
        else if ((PlayerPrefs.GetInt("MyLevel")) == 8)
        {
            L8 = true;
            Instantiate(BaseCamp3Newest, BaseCamp3Newest.transform.position, BaseCamp3Newest.transform.rotation);
            Instantiate(BaseCamp6Newest, BaseCamp6Newest.transform.position, BaseCamp6Newest.transform.rotation);
            Truck.transform.position = TruckPosition3.transform.position;

        }
        else if ((PlayerPrefs.GetInt("MyLevel")) == 9)
        {
            L9 = true;
            Instantiate(BaseCamp5New, BaseCamp5New.transform.position, BaseCamp5New.transform.rotation);
            Instantiate(BaseCamp2Newest, BaseCamp2Newest.transform.position, BaseCamp2Newest.transform.rotation);
            Truck.transform.position = TruckPosition5.transform.position;

        }
        else if ((PlayerPrefs.GetInt("MyLevel")) == 10)
        {
            L10 = true;
            Instantiate(BaseCamp1Newest, BaseCamp1Newest.transform.position, BaseCamp1Newest.transform.rotation);
            Instantiate(BaseCamp4New, BaseCamp4New.transform.position, BaseCamp4New.transform.rotation);
            Truck.transform.position = TruckPosition1.transform.position;
        }

        // Runs for every level value after any spawning, in the order hide, destroy, then show at
        // top.
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.Nativealargedestroy();
        AdsManager.Instance.ShowBannerAtTop();
    }

    // Update is called once per frame
    void Update()
    {
        Timer();
    }


    void Timer()  //-----------------------Function of Countdown Time
    {
        if (MyTime > 0)
        {
            // Time.deltaTime is scaled time, so a Time.timeScale of 0 stops the countdown.
            MyTime -= Time.deltaTime;
            // Shows whole seconds rounded to the nearest: 179.6 seconds left displays "180", and
            // 179.4 displays "179".
            TimerText.text = Mathf.Round(MyTime).ToString();
        }
        else if (MyTime <= 0)
        {
            TimerText.text = "0:0";
            // The activeSelf check makes the failure ad calls fire on the first frame the time is
            // up. If something deactivates the panel while the time stays at or below zero, they
            // fire again on the next frame.
            if (!failedpanel.activeSelf)
            {
                failedpanel.SetActive(true);
                AdsManager.Instance.ShowBannerAtTopLeft();
                AdsManager.Instance.nativeaddLarge();
                AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp();
            }
           
        }
    }


}
