/*
 * A toggle button for either music or effects, chosen by the music flag and kept in step with the
 * register.ins flags. Start shows images[0] when the chosen flag is off. changetoggle flips the
 * flag and raises onsoundchanged with a code: 0 means music off, 1 music on, 2 effects off and 3
 * effects on. It also stores the state in PlayerPrefs and swaps the sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class soundbuttons : MonoBehaviour
{
    public bool music;
    public Sprite[] images;
    public delegate void soundchange(int val);
    public static event soundchange onsoundchanged;
    /// <summary>
    /// Only the off state is set here; when the sound is on, the button keeps the sprite it already
    /// had.
    /// </summary>
    private void Start()
    {
        if (((!register.ins.music && music)))
        {
            GetComponent<Button>().image.sprite = images[0];
        }
        else
        {
            if (((!register.ins.effect && !music)))
            {
                GetComponent<Button>().image.sprite = images[0];
            }
        }
    }

        public void changetoggle()
    {
        if ((music == true))
        {
            register.ins.music = !register.ins.music;
            if ((!register.ins.music))
            {
                onsoundchanged(0);
                // The stored int is the inverse of the flag: 1 is saved when the sound is turned
                // off, 0 when it is turned on.
                PlayerPrefs.SetInt("music", 1);
                GetComponent<Button>().image.sprite = images[0];
            }
            else
            {
                onsoundchanged(1);
                PlayerPrefs.SetInt("music", 0);
                GetComponent<Button>().image.sprite = images[1];
            }
        }
        else
        {
            register.ins.effect = !register.ins.effect;
            if ((!register.ins.effect))
            {
                onsoundchanged(2);
                PlayerPrefs.SetInt("effect", 1);
                GetComponent<Button>().image.sprite = images[0];
            }
            else
            {
                onsoundchanged(3);
                PlayerPrefs.SetInt("effect", 0);
                GetComponent<Button>().image.sprite = images[1];
            }
        }
    }
}
