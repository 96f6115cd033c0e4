using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class menuScript : MonoBehaviour {
    public GameObject menuPanel;
    public GameObject aboutPanel;
    public GameObject resetMSG;
    public GameObject vOn;
    public GameObject vOff;
    String sceneName;
    int saveVolState;
    public Material portSkybox;
    public Material landSkybox;
    public static BannerView bannerView;
    bool once;
    float btnX, btnY, btnW, btnH;

    // Use this for initialization
    void Start () {
        Screen.autorotateToPortrait = true;
        Screen.autorotateToPortraitUpsideDown = true;
        Screen.orientation = ScreenOrientation.AutoRotation;

        menuPanel.SetActive(true);
        aboutPanel.SetActive(false);
        resetMSG.SetActive(false);

        btnX = 0;
        btnY = 0;
        btnW = Screen.width;
        btnH = Screen.height;
        saveVolState = PlayerPrefs.GetInt("saveVolState");
        if(saveVolState == 0) {
            vOff.SetActive(false);
            AudioListener.volume = 1;
        } else {
            vOn.SetActive(false);
            AudioListener.volume = 0;
        }
    }
    // Update is called once per frame
    void Update () {

        if (Screen.orientation == ScreenOrientation.Portrait) {
            RenderSettings.skybox = portSkybox;
        } else if (Screen.orientation == ScreenOrientation.PortraitUpsideDown) {
            RenderSettings.skybox = portSkybox;
        } else if (Screen.orientation == ScreenOrientation.LandscapeLeft) {
            RenderSettings.skybox = landSkybox;
        } else if (Screen.orientation == ScreenOrientation.LandscapeRight) {
            RenderSettings.skybox = landSkybox;
        }

        if(Input.GetKeyDown(KeyCode.Escape)) {
            sceneName = SceneManager.GetActiveScene().name;
            if(sceneName == "mainScene") {
                ballScript.bannerRequested = true;
                bannerView.Show();
                SceneManager.LoadScene("mainMenu");
            }
            if (sceneName == "mainMenu") {
                bannerView.Destroy();
                Application.Quit();
            }
        }
    }

    void OnGUI(){
      // https://gamedev.stackexchange.com/questions/101292/how-to-handle-a-back-button-in-a-unity-game-and-android-activity
      if(SceneManager.GetActiveScene().name == "mainMenu"){
        if(Input.GetKeyDown(KeyCode.Escape)){Application.Quit();}
        GUI.backgroundColor = Color.clear;
        Rect button = new Rect(btnX, btnY, btnW, btnH);
        if (GUI.Button(button, " ")) {
            once = ballScript.bannerRequested;
              if(once == false){
                RequestBanner();
                bannerView.Show();
                ballScript.bannerRequested = true;
                print(ballScript.bannerRequested);
            }
        }

      }
    }

    public void volumeOn(){
      vOff.SetActive(true);
      AudioListener.volume = 0;
      PlayerPrefs.SetInt("saveVolState",1);
      vOn.SetActive(false);
    }

    public void volumeOff(){
      vOn.SetActive(true);
      AudioListener.volume = 1;
      PlayerPrefs.SetInt("saveVolState",0);
      vOff.SetActive(false);
    }

    public void PlayGame() {
      bannerView.Hide();
      SceneManager.LoadScene("mainScene");

    }

    public void About()
    {
      menuPanel.SetActive(false);
      aboutPanel.SetActive(true);
    }

    public void aboutPanelBack()
    {
      menuPanel.SetActive(true);
      aboutPanel.SetActive(false);
    }

    public void aboutPanelReset()
    {
      StartCoroutine(ShowMessage(3));
      PlayerPrefs.DeleteAll();
    }

    IEnumerator ShowMessage (float delay) {
        resetMSG.SetActive(true);
        yield return new WaitForSeconds(delay);
        resetMSG.SetActive(false);
    }

    public void howTo() {
      bannerView.Hide();
      SceneManager.LoadScene("howTo");
    }

    public void foundBug(){
      string email = "feedback@studio.example";
      string subject = MyEscapeURL("FallinInLove App");
      string body = MyEscapeURL("Please Enter your message here" + "\n"+ "\n"+ "\n"+ "\n"+ "________" + "\n" + "\n"+"Model: "+ SystemInfo.deviceModel + "\n" +"\n" + "OS: " + SystemInfo.operatingSystem + "" + "\n" + "\n" + "________");
      Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
      print("Email Sent");
    }
    string MyEscapeURL (string url)
  	{
  		return WWW.EscapeURL(url).Replace("+","%20");
  	}

  	public static void RequestBanner(){
  		#if UNITY_EDITOR
  			string adUnitId = "unused";
  		#elif UNITY_ANDROID
  			string adUnitId = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
  		#elif UNITY_IPHONE
  			string adUnitId = "YOUR_IOS_BANNER_AD_UNIT_ID";
  		#else
  			string adUnitId = "unexpected_platform";
  		#endif

      bannerView = new BannerView (adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
  		AdRequest request = new AdRequest.Builder().Build();
      bannerView.LoadAd(request);
  	}
}
