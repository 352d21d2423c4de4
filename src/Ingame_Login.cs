/*
 * Keeps the Play Games sign-in state and shows the player's name and avatar. Start activates the
 * platform. Each frame, Update either fills the name texts and avatar sprites for a signed-in
 * user, or requests sign-in unless a request is pending. On success the same UI is filled and Authenticate reinitializes the
 * platform with saved games enabled. ReLogin repeats that sign-in on demand, and LoggedIN follows
 * the latest result.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SocialPlatforms;


public class Ingame_Login : MonoBehaviour {
    public Image G_Play_Image, G_Play_Image3;
    public Text PlayerName_Text, PlayerScoreBoard_Text;

    bool UpdatePicOnce, UpdateNameOnce, signingIn;

    Texture2D MyAvatar;

    public bool LoggedIN;

    void Start() {
        PlayGamesPlatform.Activate();
    }


    void Update() {
        if (PlayGamesPlatform.Instance.IsAuthenticated()) {
            LoggedIN = true;

            // Both name texts are updated every frame while signed in, but only when a user name
            // exists.
            if (Social.localUser.userName != null) {
                PlayerName_Text.text = Social.localUser.userName;
                PlayerScoreBoard_Text.text = PlayerName_Text.text;
            }

            // UpdatePicOnce is set only once G_Play_Image3 holds a sprite, so the sprite is
            // rebuilt each frame until then, once the profile image has loaded.
            if (!UpdatePicOnce && Social.localUser.image != null) {
                Texture2D image = Social.localUser.image;
                // The sprite covers the whole profile texture and has its pivot in the centre.
                G_Play_Image.sprite = Sprite.Create(image, new Rect(0, 0, image.width, image.height), new Vector2(0.5f, 0.5f));
                G_Play_Image.gameObject.SetActive(true);
                G_Play_Image.color = Color.white;

                G_Play_Image3.sprite = G_Play_Image.sprite;

                if (G_Play_Image3.sprite) {
                    UpdatePicOnce = true;
                }
            }
        }
        else {
            LoggedIN = false;

            if (!signingIn) {
            signingIn = true;
            Social.localUser.Authenticate((bool success) => {
                signingIn = false;
                if (success) {
                    string _IdToken = PlayGamesPlatform.Instance.GetToken();
                    // Logs only whether a token was returned, not the token itself.
                    Debug.Log("ID token received: " + !string.IsNullOrEmpty(_IdToken));

                    PlayerName_Text.text = Social.localUser.userName;
                    PlayerScoreBoard_Text.text = PlayerName_Text.text;

                    Texture2D image = Social.localUser.image;
                    if (image != null) {
                    G_Play_Image.sprite = Sprite.Create(image, new Rect(0, 0, image.width, image.height), new Vector2(0.5f, 0.5f));
                    G_Play_Image.gameObject.SetActive(true);
                    G_Play_Image.color = Color.white;

                    G_Play_Image3.sprite = G_Play_Image.sprite;
                    }

                    LoggedIN = true;
                    // After sign-in, reinitializes the platform with the saved-games
                    // configuration.
                    Authenticate();
                }
                else {
                    LoggedIN = false;
                }
            });
            }
        }
    }

    bool once;

    /// <summary>
    /// Downloads the image at Avatar_URL, shows it on both images and stores the URL under MyUrl.
    /// The loop body runs once because once is set at its end. Since once is never reset, later
    /// calls do nothing.
    /// </summary>
    IEnumerator Get_Other_Player_Image(string Avatar_URL) {
        if (!once) {
            while (!once) {
                if (!once) {
                    WWW www = new WWW(Avatar_URL);
                    yield return www;
                    MyAvatar = www.texture;

                    G_Play_Image.sprite = Sprite.Create(MyAvatar, new Rect(0, 0, MyAvatar.width, MyAvatar.height), new Vector2(0.5f, 0.5f));
                    G_Play_Image.gameObject.SetActive(true);
                    G_Play_Image.color = Color.white;

                    G_Play_Image3.sprite = G_Play_Image.sprite;


                    ObscuredPrefs.SetString("MyUrl", Avatar_URL);

                    once = true;
                }
            }
        }
    }

    /// <summary>
    /// InitializeInstance is called before Activate so that the activated platform uses this
    /// configuration.
    /// </summary>
    public void Authenticate() {
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
    .EnableSavedGames()
    .Build();

        PlayGamesPlatform.InitializeInstance(config);
        // Activate the Google Play Games platform
        PlayGamesPlatform.Activate();
    }

    /// <summary>
    /// Tries sign-in only when the user is not already authenticated, and a failure leaves LoggedIN
    /// unchanged. Unlike Update, it fills only the images, not the name texts.
    /// </summary>
    public void ReLogin() {
        PlayGamesPlatform.Activate();

        if (!Social.localUser.authenticated) {
            Social.localUser.Authenticate((bool success) => {
                if (success) {
                    LoggedIN = true;

                    string _IdToken = PlayGamesPlatform.Instance.GetToken();
                    Debug.Log("ID token received: " + !string.IsNullOrEmpty(_IdToken));


                    Texture2D image = Social.localUser.image;
                    if (image != null) {
                    G_Play_Image.sprite = Sprite.Create(image, new Rect(0, 0, image.width, image.height), new Vector2(0.5f, 0.5f));
                    G_Play_Image.gameObject.SetActive(true);
                    G_Play_Image.color = Color.white;

                    G_Play_Image3.sprite = G_Play_Image.sprite;
                    }
                    Authenticate();
                }
            });

        }


    }
}
