/*
 * Runs the main-menu Facebook sign-in and shows the player's name and profile picture. On wake, a
 * Facebook ID saved in PlayerPrefs means the cached name and photo are shown at once; without one,
 * the SDK is initialised and either the logged-in panel or the first-login prompt appears. A
 * login, from the button or from an existing session, goes through the "/me" Graph request to
 * FetchProfileCallback, which saves the ID and name and then starts SetFBPhotoAndImage. That
 * coroutine fills in the welcome text and pictures and sets the DontShowWlcome flag so later
 * launches skip the welcome panel. Each network step first fetches a public page and simply stops
 * if that request reports an error.
 */
using Facebook.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;

public class FBHolder : MonoBehaviour {
    public GameObject UIFBLoggedIn;
    public GameObject UFBIFirstFBLOgin;
    public GameObject UIFBUserName;
    public GameObject UIFBUserImage;
    public GameObject OnlineUserPhoto;
    public GameObject UserNameOnline;
    private string FBUserName;
    private string FBUserID;

    /// <summary>
    /// Loaded from PlayerPrefs only when an ID is saved, so it is 0 otherwise; SetFBPhotoAndImage
    /// stores 1 after a finished login, which keeps the welcome panel hidden from then on.
    /// </summary>
    private int DontShowWlcome;        

    public int PhotoSize = 500;
    private void Awake()
    {
        // A non-empty saved ID counts as an earlier login: the name goes straight to the chat
        // label, and the welcome coroutine runs only while the flag is still 0, so a repeat launch
        // refreshes just the small online photo.
        if(PlayerPrefs.GetString("FBUserID").Length>0)
        {
            FBUserID = PlayerPrefs.GetString("FBUserID");
            FBUserName = PlayerPrefs.GetString("FBUserName");
            UserNameOnline.GetComponent<Text>().text = ArabicSupport.ArabicFixer.Fix(PlayerPrefs.GetString("FBUserName"));
            DontShowWlcome = PlayerPrefs.GetInt("DontShowWlcome");
            GetComponent<MainMenuManager>().SetOnlineChatPlayerName();

            if (DontShowWlcome == 0)
            {
                StartCoroutine(SetFBPhotoAndImageWithInternetCheck());
            }
            StartCoroutine(SetOnlinePhotoWithInternetCheck());
        }
        else
        {
            StartCoroutine(InitFBWithInternetCheck());
        }
        UIFBUserName.GetComponent<MeshRenderer>().sortingOrder = 3;
        // Runs on both branches, so with a saved ID this is the only SDK init; its callback shows
        // the first-login prompt when the SDK reports no session.
        StartCoroutine(CheckFBWithInternet());
   
    }

    private IEnumerator CheckFBWithInternet()
    {
        // The response itself is unused; the request only probes connectivity, and any error ends
        // the coroutine without initialising the SDK.
        WWW www = new WWW("https://www.google.com");
        yield return www;
        if (www.error != null)
        {
            yield return null;
        }
        else
        {
            FB.Init(Whenend, null, null);
        }
    }

    private void Whenend()
    {
        if (!FB.IsLoggedIn)
        {
            UFBIFirstFBLOgin.SetActive(true);
        }
    }

    /// <summary>
    /// Loads a 150x150 square picture for FBUserID into the online UI Image; a failed download
    /// leaves the current sprite in place.
    /// </summary>
    IEnumerator SetOnlinePhotoWithInternetCheck()
    {
        WWW www = new WWW("https://www.google.com");
        yield return www;
        if (www.error != null)
        {
            yield return null;
        }
        else
        {
            WWW www2 = new WWW("https://graph.facebook.com/" + FBUserID + "/picture?width=150&height=150&type=square");
            yield return www2;
            if (www2.error == null)
            {
                Texture2D Photo = www2.texture;
                OnlineUserPhoto.GetComponent<Image>().sprite = Sprite.Create(Photo, new Rect(0, 0, Photo.width, Photo.height), new Vector2(0.5f, 0.5f));
                OnlineUserPhoto.GetComponent<RectTransform>().localScale = new Vector2(0.91f, 0.96f);
            }
        }
    }

    IEnumerator SetFBPhotoAndImageWithInternetCheck()
    {
        WWW www = new WWW("https://www.google.com");
        yield return www;
        if (www.error != null)
        {
            yield return null;
        }
        else
        {
            StartCoroutine(SetFBPhotoAndImage());
        }
    }

    /// <summary>
    /// Reached only when no ID is saved: offline shows the first-login prompt at once, online
    /// initialises the SDK and redraws from the login state without opening a login dialog.
    /// </summary>
    IEnumerator InitFBWithInternetCheck()
    {
        WWW www = new WWW("https://www.google.com");
        yield return www;
        if (www.error != null)
        {
           UFBIFirstFBLOgin.SetActive(true);
        }
        else
        {
            FB.Init(SetInitWithoutBTNClicked, OnHideUnity);
        }
    }

    void SetInitWithoutBTNClicked()
    {
        showHideFBUIs(FB.IsLoggedIn);
    }


    /// <summary>
    /// Init callback used only by the login button, so when no session exists it continues straight
    /// into the login request.
    /// </summary>
    void SetInit()
    {
        Debug.Log("FB is Init");
        if (FB.IsLoggedIn)
        {
            Debug.Log("FB is Logged In");
        }
        else
        {
            Debug.Log("FB is Logged Out");
            FbLogin();
        }
    }

    /// <summary>
    /// The SDK passes false while its own UI covers the game; a time scale of 0 freezes time-based
    /// updates until it reports true again.
    /// </summary>
    void OnHideUnity(bool isGameShow)
    {
        if (!isGameShow)
        {
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }

   /// <summary>
   /// With the SDK ready the login opens immediately; otherwise init runs first and SetInit starts
   /// the login from its callback.
   /// </summary>
   public void FBLoginBTNClicked()
    {
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
            FbLogin();
        }
        else
        {
            FB.Init(SetInit, OnHideUnity);
        }
    }

    public void FbLogin()
    {
        List<string> permissions = new List<string>();
        permissions.Add("public_profile");
        permissions.Add("email");

        FB.LogInWithReadPermissions(permissions, AuthCallback);
    }


    /// <summary>
    /// Redraws from FB.IsLoggedIn rather than from the result, so a cancelled or failed login just
    /// shows the prompt again.
    /// </summary>
    void AuthCallback(ILoginResult result)
    {
        showHideFBUIs(FB.IsLoggedIn);
    }

    void showHideFBUIs(bool isLoggedIn)
    {
        if (isLoggedIn)
        {
            if (DontShowWlcome == 0)
            {
                UIFBLoggedIn.SetActive(true);
            }
           
            UFBIFirstFBLOgin.SetActive(false);
            // The profile request is sent on every logged-in redraw, so each successful one ends
            // in FetchProfileCallback.
            FB.API("/me", HttpMethod.GET, FetchProfileCallback, new Dictionary<string, string>());       
        }
        else
        {
            UIFBLoggedIn.SetActive(false);
            UFBIFirstFBLOgin.SetActive(true);
        }
    }

    /// <summary>
    /// A Graph error drops back to the logged-out UI; otherwise "name" and "id" are read from the
    /// result and flushed to PlayerPrefs, so the next launch takes the saved-ID branch of Awake.
    /// </summary>
    void FetchProfileCallback(IGraphResult result) 
    {          
        if (result.Error != null)
        {
            Debug.Log("Error getting User name");
            showHideFBUIs(false);
            return;
        }
        Dictionary<string, object> data = (Dictionary<string, object>)result.ResultDictionary;

        FBUserName = data["name"].ToString();
        FBUserID = data["id"].ToString();

        PlayerPrefs.SetString("FBUserID", FBUserID);
        PlayerPrefs.SetString("FBUserName", FBUserName);
        PlayerPrefs.Save();

        GetComponent<FireBaseScript>().SearchForFBID();
        StartCoroutine(SetFBPhotoAndImage());
    }

    IEnumerator SetFBPhotoAndImage()
    {
        TextMesh userText = UIFBUserName.GetComponent<TextMesh>();
        // The name is set before the download, so it shows even if the picture fails.
        userText.text = "Welcome, "+ArabicFixer.Fix("" + FBUserName, true, true);

        WWW www = new WWW("https://graph.facebook.com/" + FBUserID + "/picture?width=150&height=150&type=square");
        yield return www;
        if (www.error == null)
        {
            Texture2D Photo = www.texture;
            UIFBUserImage.GetComponent<SpriteRenderer>().sprite = Sprite.Create(Photo, new Rect(0, 0, Photo.width, Photo.height), new Vector2(0.5f, 0.5f));
            UIFBUserImage.transform.localScale = new Vector2(1.7f, 1.7f);
        }

        // Activated whatever DontShowWlcome holds, after the picture attempt finishes.
        UIFBLoggedIn.SetActive(true);
        StartCoroutine(SetOnlinePhotoWithInternetCheck());
        GetComponent<MainMenuManager>().SetOnlineChatPlayerName();
        UserNameOnline.GetComponent<Text>().text = ArabicSupport.ArabicFixer.Fix(PlayerPrefs.GetString("FBUserName"));
        //Login Part Done
        UFBIFirstFBLOgin.SetActive(false);
        // Setting 1 here makes Awake skip this welcome coroutine on later launches.
        PlayerPrefs.SetInt("DontShowWlcome", 1);
        PlayerPrefs.Save();
    }
}
