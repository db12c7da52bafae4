/*
 * Drives a settings panel: clicking this object shows settingsUI, and clicks on the registered
 * buttons go to intoFuctions, which branches on the clicked object's name. "About" swaps the panel
 * for the about view, while "Volume" toggles global audio between off and full, stores the choice
 * under "volume", swaps the button sprite and closes the panel.
 */
using UnityEngine;

public class _SettingsManager : MonoBehaviour {
    public GameObject settingsUI;
    public GameObject about;

    public GameObject[] buttons;
    public string[] buttonNames;
    void Awake() { 
        // Restores the saved volume, defaulting to full (1) when nothing has been stored yet.
        AudioListener.volume=PlayerPrefs.GetFloat("volume",1);
    }
	void Start () {
        //for create the settings;
        UIEventListener.Get(gameObject).onClick += disPlaySettingsUI;

        //for create the buttons in settings
        for (int a = 0; a <= 1; a++) {
            // Only buttons[0] and buttons[1] get the handler; further entries are ignored.
            UIEventListener.Get(buttons[a]).onClick += intoFuctions;
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void disPlaySettingsUI(GameObject go)
    {
        settingsUI.SetActiveRecursively(true);
    }

    void intoFuctions(GameObject go) {
        if ("About" == go.name)
        {
            settingsUI.SetActiveRecursively(false);
            about.SetActiveRecursively(true);
        }
        else if ("Volume" == go.name) {
            // Only exactly 1 counts as on, so any other level, such as 0.5, is switched to 1.
            if (AudioListener.volume == 1)
            {
                PlayerPrefs.SetFloat("volume", 0);
                AudioListener.volume = 0;
                go.GetComponentInChildren<UISlicedSprite>().spriteName = "_1023_jisukuangbiao_zhujiemian_shezhi04";
            }
            else {
                PlayerPrefs.SetFloat("volume", 1);
                AudioListener.volume = 1;
                go.GetComponentInChildren<UISlicedSprite>().spriteName = "_1018_jisukuangbiao_zhujiemian_shezhi02";
            }
            settingsUI.SetActiveRecursively(false);
        }
    }
}
