/*
 * Sets one component icon and its level label from saved vehicle data. Among keys 2 to 19, it
 * finds the one named currentComponent + "Vehicle" + vehicle number. Depending on that key's
 * value, it shows the matching SprNameLv sprite in white with an "LV" label or, for wheels, a
 * black-tinted placeholder.
 */
using UnityEngine;

public class componentDisplay : MonoBehaviour {
    public _Data data;
    public string[] dataKey;
    public int[] dataValue;
    public UISprite thisSpr;
    public string currentComponent;
    public string[] SprNameLv=new string[1];
    private int vehicleNum ; 

    // Use this for initialization
	void Start () {
        dataKey = data.getIntName;
        dataValue = data.getInt;

        //update thisSpr's SpriteName
        vehicleNum = dataValue[20];
        if (vehicleNum == 0)
        {vehicleNum = 1;}
        for (int a = 2; a <= 19; a++)
        {
            if (0 < _PlayerPrefs.getValueFromKey(dataKey, dataValue, dataKey[a]) && currentComponent + "Vehicle" + vehicleNum == dataKey[a])
            {
                if (dataKey[a] == "wheelsVehicle1")
                {
                    // Wheel sprites are grouped four per vehicle, so vehicle 2 at level 1 uses
                    // index 1 + 4 = 5. SprNameLv defaults to one entry and must be sized in the
                    // Inspector to cover every index.
                    thisSpr.spriteName = SprNameLv[dataValue[a] + 4 * (vehicleNum - 1)];
                    thisSpr.color = Color.white;
                    thisSpr.MakePixelPerfect();
                    _EditorFind.FindUI_L(gameObject, "SprLabel").text = "LV" + dataValue[a];
                }
                else if (dataKey[a] == "wheelsVehicle2")
                {
                    Debug.Log(vehicleNum + ": 2");
                    thisSpr.spriteName = SprNameLv[dataValue[a] + 4 * (vehicleNum - 1)];
                    thisSpr.color = Color.white;
                    thisSpr.MakePixelPerfect();
                    _EditorFind.FindUI_L(gameObject, "SprLabel").text = "LV" + dataValue[a];
                }
                else if (dataKey[a] == "wheelsVehicle3")
                {
                    thisSpr.spriteName = SprNameLv[dataValue[a] + 4 * (vehicleNum - 1)];
                    thisSpr.color = Color.white;
                    thisSpr.MakePixelPerfect();
                    _EditorFind.FindUI_L(gameObject, "SprLabel").text = "LV" + dataValue[a];
                }
                
                else{
                    // Wheel keys for vehicles 4 and 5 also land here. Other parts use index level
                    // - 1, while icons tagged fuelTankBa or propellerBa keep their sprite.
                    if (thisSpr.tag != "fuelTankBa" && thisSpr.tag != "propellerBa")
                    {
                        thisSpr.spriteName = SprNameLv[dataValue[a] - 1];
                    }
                    thisSpr.color = Color.white;
                    thisSpr.MakePixelPerfect();
                    _EditorFind.FindUI_L(gameObject, "SprLabel").text = "LV" + dataValue[a];
                }
            }
            else if (0 == _PlayerPrefs.getValueFromKey(dataKey, dataValue, dataKey[a]) && currentComponent + "Vehicle" + vehicleNum == dataKey[a])
            {
                if (dataKey[a] == "wheelsVehicle1")
                {
                    thisSpr.spriteName = SprNameLv[dataValue[a] + 4 * (vehicleNum - 1)];
                    thisSpr.color = Color.black;
                }
                else if (dataKey[a] == "wheelsVehicle2")
                {
                    thisSpr.spriteName = SprNameLv[dataValue[a] + 4 * (vehicleNum - 1)];
                    thisSpr.color = Color.black;
                }
                else if (dataKey[a] == "wheelsVehicle3")
                {
                    thisSpr.spriteName = SprNameLv[dataValue[a] + 4 * (vehicleNum - 1)];
                    thisSpr.color = Color.black;
                }
            }
        }
	}
}
