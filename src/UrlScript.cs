/*
 * Downloads the avatar image whose URL is saved under MyUrl and shows it on G_Play_Image as a
 * full-texture sprite with a centred pivot and white tint.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UrlScript : MonoBehaviour {


	bool once;
	string Avatar_URL2;
	public Image G_Play_Image;
	private Texture2D MyAvatar;

	void Start () {
		
		Avatar_URL2 = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetString("MyUrl");
		// A blank or missing URL starts no download.
		if(once == false && Avatar_URL2 != string.Empty && Avatar_URL2 != null){
			
			StartCoroutine(Get_Other_Player_Image(Avatar_URL2));
		}
	}




	IEnumerator Get_Other_Player_Image(string Avatar_URL){
		
			if(once == false)
			{
				
				// Repeats the download until a sprite is assigned; once then stops any further
				// attempts.
				while(once == false){
					
					
					
					
					if(once == false){
						WWW www = new WWW(Avatar_URL);
						yield return www;
						
						MyAvatar = www.texture;
						
						G_Play_Image.sprite = Sprite.Create (MyAvatar, new Rect (0, 0, MyAvatar.width, MyAvatar.height), new Vector2 (0.5f, 0.5f));
						G_Play_Image.color = Color.white;
						if(G_Play_Image.sprite){
							once = true;
						}
					}
				}
			}
		
	}
}
