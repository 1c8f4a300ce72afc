/*
 * Downloads the image at the URL stored under "MyUrl" and shows it as a sprite on G_Play_Image.
 * Start launches the coroutine only for a URL that is neither null nor empty. The coroutine
 * repeats the request until a sprite has been assigned, then sets once so the loop ends.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class UrlScript : MonoBehaviour {

    bool once;
    string Avatar_URL2;

    public Image G_Play_Image;
    Texture2D MyAvatar;

    void Start()
    {
        Avatar_URL2 = ObscuredPrefs.GetString("MyUrl");

        if (once == false)
        {
            if(Avatar_URL2 != string.Empty && Avatar_URL2 != null)
            {
                StartCoroutine(Get_Other_Player_Image(Avatar_URL2));
            }
        }
    }

    IEnumerator Get_Other_Player_Image(string Avatar_URL)
    {
        if (once == false)
        {

            while (once == false)
            {
                if (once == false)
                {
               

                    WWW www = new WWW(Avatar_URL);
                    yield return www;

                    MyAvatar = www.texture;

                    // The sprite covers the whole downloaded texture with a centred pivot, and the
                    // white colour shows it untinted.
                    G_Play_Image.sprite = Sprite.Create(MyAvatar, new Rect(0f, 0f, MyAvatar.width, MyAvatar.height), new Vector2(0.5f, 0.5f));

                    G_Play_Image.color = Color.white;

                    if(G_Play_Image.sprite)
                    {
                        once = true;
                    }

                   
                }
            }
        }
    }
}
