/*
 * Shows the local player's and the opponent's Facebook names and pictures in game scenes and
 * exchanges them between players. Start copies the saved ID and name into static MyID and MyName,
 * and on scene index 3 picks the Firebase room path from static online-manager fields and listens
 * to the opponent's "FaceBookStuff" node. After a connectivity probe, SetFBNames and SetFPImages
 * wait 1.5 seconds and then put the local data into the slot that fits the scene and role: scene 2
 * decides by the legacy Network server or client state, scene 3 by the master-client flag.
 * DoTheFukinFBPHotos sends the local data out, by legacy RPC on scene 2 or by a Firebase write on
 * scene 3. Incoming data reaches ShowImage1/2 or Showname1/2, and iPhone players get names only.
 */
using Facebook.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;
using UnityEngine.Networking;
using Firebase.Database;

public class FBHolder4Invite : MonoBehaviour
{


    public GameObject FBImage;
    public GameObject FBImage2;
    public GameObject FBUserName;

    public GameObject OtherName;
    public GameObject OtherFBImage;
    public int OtherPhotoSize = 50;


    public int PhotoSize2;
    private bool CallPhotoFBAPIOnce;
    private string FBUserIDSaved;
    private string FBUserNameSaved;
    private bool internetcheck;

    /// <summary>
    /// "0" marks no login: every receive path ignores ID "0", and SetFBNames shows "Player 1" when
    /// MyName is "0". Being static, both keep their last value across scene loads when no ID is
    /// saved.
    /// </summary>
    public static string MyID = "0";
    public static string MyName = "0";

    private DatabaseReference reference;
    private bool IamAMasterClient;
    private string RoomName;

    bool SendRPConce;
    /// <summary>
    /// Must run before FireBaseLuncher, because the listener path uses RoomName: a master uses the
    /// room it created, any other player the room it chose.
    /// </summary>
    void SetMasterClientAndRoomName()
    {
        IamAMasterClient = ShowManagerScript.IamAMasterClient;
        if (IamAMasterClient)
        {
            RoomName = OnlineManager.CreatedRoomName;
        }
        else
        {
            RoomName = OnlineManager.ChoosedRoomName;
        }
    }

    void Start()
    {
 
        if(PlayerPrefs.GetString("FBUserID").Length>0)
        {
            FBUserIDSaved = PlayerPrefs.GetString("FBUserID");
            FBUserNameSaved = PlayerPrefs.GetString("FBUserName");

            MyID = FBUserIDSaved;
            MyName = FBUserNameSaved;

            if (PlayerPrefs.GetString("FBUserID").Length > 0)
            {
                StartCoroutine(SetFBPhotoAndImageWithInternetCheck());
            }
        }

        // loadedLevel is the scene build index; only index 3 uses the Firebase path, so only there
        // are the role, room and listener set up.
        if (Application.loadedLevel == 3)
        {
            SetMasterClientAndRoomName();
            FireBaseLuncher();
        }


    }


    void FireBaseLuncher()
    {
        Firebase.Unity.Editor.FirebaseEditorExtensions.SetEditorDatabaseUrl(Firebase.FirebaseApp.DefaultInstance, "https://YOUR_FIREBASE_PROJECT_ID.firebaseio.com/");
        reference = Firebase.Database.FirebaseDatabase.DefaultInstance.RootReference;
        SetFireBaseHandles();
    }

    /// <summary>
    /// Each side listens to the opponent's node: a master watches Player2 and writes Player1 in
    /// FBImageAndNameFB, and a non-master does the reverse, so a write never triggers its own
    /// sender's handler.
    /// </summary>
    void SetFireBaseHandles()
    {
        if (IamAMasterClient)
        {
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("FaceBookStuff").ValueChanged += HandleFaceBookImageAndName;
        }
        else
        {
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("FaceBookStuff").ValueChanged += HandleFaceBookImageAndName;
        }
    }

    /// <summary>
    /// Detaches the same handler from the same path Start attached it to; any exception is
    /// swallowed so destruction continues.
    /// </summary>
    void OnDestroy()
    {
        try
        {
            if (Application.loadedLevel == 3 && IamAMasterClient)
            {
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("FaceBookStuff").ValueChanged -= HandleFaceBookImageAndName;
            }else if (Application.loadedLevel == 3)
            {
                reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("FaceBookStuff").ValueChanged -= HandleFaceBookImageAndName;
            }
        }
        catch (System.Exception)
        {  
        }
    }

    /// <summary>
    /// A missing node is ignored; otherwise the children MyID and MyName are passed to the same
    /// routing the Firebase sender's opponent uses.
    /// </summary>
    private void HandleFaceBookImageAndName(object sender, ValueChangedEventArgs e)
    {
        if (!e.Snapshot.Exists)
        {
            return;
        }

        string id = e.Snapshot.Child("MyID").Value.ToString();
        string name = e.Snapshot.Child("MyName").Value.ToString();
        RpcNetworkFBImageAndName_RPC(id,name);

    }

    /// <summary>
    /// Offline, neither names nor pictures are set; online, both coroutines run side by side.
    /// </summary>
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
            internetcheck = true;
            StartCoroutine(SetFBNames());
            StartCoroutine(SetFPImages());
        }
    }

    IEnumerator SetFBNames()
    {        
        //To WAit For Proper Instantiation
        yield return new WaitForSeconds(1.5f);
        TextMesh userText = FBUserName.GetComponent<TextMesh>();
        TextMesh userText2 = OtherName.GetComponent<TextMesh>();

        // FBUserName is the first player's slot and OtherName the second's: scene 1 always fills
        // the first, scene 2 picks by server or client, and scene 3 picks by master or not.
        if (Application.loadedLevel == 1)
        {
            userText.text = ArabicFixer.Fix("" + FBUserNameSaved, true, true);

        }else if (Application.loadedLevel == 2)
        {

            if (Network.isServer)
            {
                userText.text = ArabicFixer.Fix("" + FBUserNameSaved, true, true);

            }
            else if(Network.isClient)
            {
                userText2.text = ArabicFixer.Fix("" + FBUserNameSaved, true, true);
            }
        }else if(Application.loadedLevel == 3)
        {
            if(IamAMasterClient)
            {
                userText.text = ArabicFixer.Fix("" + FBUserNameSaved, true, true);
            }else if(!IamAMasterClient)
            {
                userText2.text = ArabicFixer.Fix("" + FBUserNameSaved, true, true);
            }
        }
        // Sorting order 10 lifts this label above lower-ordered renderers; it reads from the first
        // child of FBImage2's first child, so that hierarchy must exist.
        FBImage2.transform.GetChild(0).GetChild(0).GetComponent<MeshRenderer>().sortingOrder = 10;
        if (MyName != "0")
        {
            FBImage2.transform.GetChild(0).GetChild(0).GetComponent<TextMesh>().text = ArabicFixer.Fix(""+FBUserNameSaved, true, true);
        }
        else
        {
            FBImage2.transform.GetChild(0).GetChild(0).GetComponent<TextMesh>().text = "Player 1";
        }
        yield return null;
    }

    /// <summary>
    /// Uses the same slot routing as SetFBNames, fetching a 150x150 square picture for the saved
    /// ID, and copies each picture onto FBImage2's second child as well. The vertical scale of that
    /// copy differs per case: 1.18094 for scene 1 and the scene 2 server, 1.16094 for the scene 2
    /// client, and 1.20094 for scene 3.
    /// </summary>
    IEnumerator SetFPImages()
    {
        //To WAit For Proper Instantiation
        yield return new WaitForSeconds(1.5f);
        
        if (Application.loadedLevel == 1)
        {
            WWW www = new WWW("https://graph.facebook.com/" + FBUserIDSaved + "/picture?width=150&height=150&type=square");
            yield return www;
            Texture2D Photo = www.texture;
            FBImage.GetComponent<SpriteRenderer>().sprite = Sprite.Create(Photo, new Rect(0, 0, Photo.width, Photo.height), new Vector2(0.5f, 0.5f));
            FBImage.GetComponent<RectTransform>().localScale = new Vector2(0.97f, 0.766f);
           
            FBImage2.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = Sprite.Create(Photo, new Rect(0, 0, Photo.width, Photo.height), new Vector2(0.5f, 0.5f));
            FBImage2.transform.GetChild(1).transform.localScale = new Vector3(1.234572f, 1.18094f, 1);
        }

        if (Application.loadedLevel == 2)
        {
            if (Network.isServer)
            {
                WWW www = new WWW("https://graph.facebook.com/" + FBUserIDSaved + "/picture?width=150&height=150&type=square");
                yield return www;
                Texture2D Photo = www.texture;
                FBImage.GetComponent<SpriteRenderer>().sprite = Sprite.Create(Photo, new Rect(0, 0, Photo.width, Photo.height), new Vector2(0.5f, 0.5f));
                FBImage.GetComponent<RectTransform>().localScale = new Vector2(0.97f, 0.766f);                

                FBImage2.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = Sprite.Create(Photo, new Rect(0, 0, Photo.width, Photo.height), new Vector2(0.5f, 0.5f));
                FBImage2.transform.GetChild(1).transform.localScale = new Vector3(1.234572f, 1.18094f, 1);
            }else if(Network.isClient)
            {
                WWW www = new WWW("https://graph.facebook.com/" + FBUserIDSaved + "/picture?width=150&height=150&type=square");
                yield return www;
                Texture2D Photo = www.texture;
               
                OtherFBImage.GetComponent<SpriteRenderer>().sprite = Sprite.Create(Photo, new Rect(0, 0, Photo.width, Photo.height), new Vector2(0.5f, 0.5f));
                OtherFBImage.GetComponent<RectTransform>().localScale = new Vector2(0.97f, 0.766f);


                FBImage2.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = Sprite.Create(Photo, new Rect(0, 0, Photo.width, Photo.height), new Vector2(0.5f, 0.5f));
                FBImage2.transform.GetChild(1).transform.localScale = new Vector3(1.234572f, 1.16094f, 1);
            }
        }

        if (Application.loadedLevel == 3)
        {
            if (IamAMasterClient)
            {
                WWW www = new WWW("https://graph.facebook.com/" + FBUserIDSaved + "/picture?width=150&height=150&type=square");
                yield return www;
                Texture2D Photo = www.texture;
                FBImage.GetComponent<SpriteRenderer>().sprite = Sprite.Create(Photo, new Rect(0, 0, Photo.width, Photo.height), new Vector2(0.5f, 0.5f));
                FBImage.GetComponent<RectTransform>().localScale = new Vector2(0.97f, 0.766f);

                FBImage2.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = Sprite.Create(Photo, new Rect(0, 0, Photo.width, Photo.height), new Vector2(0.5f, 0.5f));
                FBImage2.transform.GetChild(1).transform.localScale = new Vector3(1.234572f, 1.20094f, 1);
            }
            else if (!IamAMasterClient)
            {
                WWW www = new WWW("https://graph.facebook.com/" + FBUserIDSaved + "/picture?width=150&height=150&type=square");
                yield return www;
                Texture2D Photo = www.texture;
                OtherFBImage.GetComponent<SpriteRenderer>().sprite = Sprite.Create(Photo, new Rect(0, 0, Photo.width, Photo.height), new Vector2(0.5f, 0.5f));
                OtherFBImage.GetComponent<RectTransform>().localScale = new Vector2(0.97f, 0.766f);


                FBImage2.transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = Sprite.Create(Photo, new Rect(0, 0, Photo.width, Photo.height), new Vector2(0.5f, 0.5f));
                FBImage2.transform.GetChild(1).transform.localScale = new Vector3(1.234572f, 1.20094f, 1);
            }
        }

        
    }

    /// <summary>
    /// Scene 2 sends over the legacy network: the server calls RpcNetworkFBImageFromServer on all
    /// others, and a client calls RpcNetworkFBImageFromClient on the server. Scene 3 writes to
    /// Firebase instead, and other scenes send nothing.
    /// </summary>
    public void DoTheFukinFBPHotos()
    {
        if (Application.loadedLevel == 2)
        {
            if (Network.isServer)
            {
                GetComponent<NetworkView>().RPC("RpcNetworkFBImageFromServer", RPCMode.Others, MyID, MyName);
            }else
            {
                GetComponent<NetworkView>().RPC("RpcNetworkFBImageFromClient", RPCMode.Server, MyID, MyName);
            }
        }else if(Application.loadedLevel == 3)
        {
            FBImageAndNameFB();
        }
    }

    /// <summary>
    /// Serialises MyID and MyName to JSON and writes it under the sender's own player node; the
    /// write is started asynchronously and not awaited.
    /// </summary>
    void FBImageAndNameFB()
    {
        
        RpcNetworkFBImageFB Image = new RpcNetworkFBImageFB(MyID, MyName);
        string JSONObj = JsonUtility.ToJson(Image);
        
        if (IamAMasterClient)
        {
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player1").Child("FaceBookStuff").SetRawJsonValueAsync(JSONObj);
        }
        else
        {
            reference.Child("OnlineGaming").Child("PlayingState").Child(RoomName).Child("Player2").Child("FaceBookStuff").SetRawJsonValueAsync(JSONObj);
        }
    }

    /// <summary>
    /// Firebase receive path: a non-master gets the master's data and shows it in the first slot,
    /// and a master shows the other player in the second slot. On iPhone only the name is shown.
    /// </summary>
    public void RpcNetworkFBImageAndName_RPC(string ID, string Name)
    {
        if (IamAMasterClient == false)
        {
            if (Application.platform != RuntimePlatform.IPhonePlayer && ID != "0")
            {
                StartCoroutine(ShowImage1(ID, Name));
            }
            if (Application.platform == RuntimePlatform.IPhonePlayer && ID != "0")
            {
                StartCoroutine(Showname1(Name));
            }
        }
        else
        {
            if (Application.platform != RuntimePlatform.IPhonePlayer && ID != "0")
            {
                StartCoroutine(ShowImage2(ID, Name));
            }
            if (Application.platform == RuntimePlatform.IPhonePlayer && ID != "0")
            {
                StartCoroutine(Showname2(Name));
            }
        }   
    }

    /// <summary>
    /// Runs on the receivers of the server's call; the image case requires the client role, while
    /// the iPhone name case checks that the master-client flag is false.
    /// </summary>
    [RPC]
    public void RpcNetworkFBImageFromServer(string ID, string Name)
    {
        if (Application.platform != RuntimePlatform.IPhonePlayer && Network.isClient && ID != "0")
        {
            StartCoroutine(ShowImage1(ID, Name));
        }
        if (Application.platform == RuntimePlatform.IPhonePlayer && IamAMasterClient == false && ID != "0")
        {
            StartCoroutine(Showname1(Name));
        }
    }
    /// <summary>
    /// Runs on the server; the image case requires the server role and fills the second slot, while
    /// the iPhone name case checks that the master-client flag is false.
    /// </summary>
    [RPC]
    public void RpcNetworkFBImageFromClient(string ID, string Name)
    {
        if (Application.platform != RuntimePlatform.IPhonePlayer && Network.isServer && ID != "0")
        {
            StartCoroutine(ShowImage2(ID, Name));
        }
        if (Application.platform == RuntimePlatform.IPhonePlayer && IamAMasterClient == false && ID != "0")
        {
            StartCoroutine(Showname2(Name));
        }
    }


    /// <summary>
    /// The name is written before the download, so it appears while the picture is still loading;
    /// the picture goes into FBImage scaled to 0.97 by 0.766.
    /// </summary>
    public IEnumerator ShowImage1(string ID, string Name)
    {
        if (gameObject != null)
        {
            TextMesh ServerName = FBUserName.GetComponent<TextMesh>();
            ServerName.text = ArabicFixer.Fix("" + Name, true, true);
            
            WWW www = new WWW("https://graph.facebook.com/" + ID + "/picture?width=150&height=150&type=square");
            yield return www;
            Texture2D Photo = www.texture;
            FBImage.GetComponent<SpriteRenderer>().sprite = Sprite.Create(Photo, new Rect(0, 0, Photo.width, Photo.height), new Vector2(0.5f, 0.5f));
            FBImage.GetComponent<RectTransform>().localScale = new Vector2(0.97f, 0.766f);
        }
    }

    /// <summary>
    /// Same steps as ShowImage1, but it targets the second slot, OtherName and OtherFBImage.
    /// </summary>
    public IEnumerator ShowImage2(string ID, string Name)
    {
        if (gameObject != null)
        {
            
            TextMesh ServerName = OtherName.GetComponent<TextMesh>();
            ServerName.text = ArabicFixer.Fix("" + Name, true, true);
           
            WWW www = new WWW("https://graph.facebook.com/" + ID + "/picture?width=150&height=150&type=square");
            yield return www;
            Texture2D Photo = www.texture;

            OtherFBImage.GetComponent<SpriteRenderer>().sprite = Sprite.Create(Photo, new Rect(0, 0, Photo.width, Photo.height), new Vector2(0.5f, 0.5f));
            OtherFBImage.GetComponent<RectTransform>().localScale = new Vector2(0.97f, 0.766f);
        }
    }

    /// <summary>
    /// Sets only the name and yields once, so it can be started as a coroutine like the image
    /// versions.
    /// </summary>
    public IEnumerator Showname1(string Name)
    {
        TextMesh ServerName = FBUserName.GetComponent<TextMesh>();
        ServerName.text = ArabicFixer.Fix("" + Name, true, true);

        yield return null;
    }

    public IEnumerator Showname2(string Name)
    {
        TextMesh ServerName = OtherName.GetComponent<TextMesh>();
        ServerName.text = ArabicFixer.Fix("" + Name, true, true);

        yield return null;
    }
}
