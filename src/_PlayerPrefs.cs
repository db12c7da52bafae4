/*
 * The save data over PlayerPrefs. keyArr names _Data's ints: money, diamond, the six parts of vehicles 1
 * to 3, the vehicle and the character. Values are set in memory and saved with DataSetInt; a mission's
 * values are saved apart from the story's. theScene is where the lotteryDraw scene goes on to.
 */
using UnityEngine;

public class _PlayerPrefs {
	public static string[] keyArr = new string[]{
		"money","diamond",
		"wheelsVehicle1","engineVehicle1","transmissionVehicle1","bumperVehicle1","propellerVehicle1","fuelTankVehicle1",
		"wheelsVehicle2","engineVehicle2","transmissionVehicle2","bumperVehicle2","propellerVehicle2","fuelTankVehicle2",
		"wheelsVehicle3","engineVehicle3","transmissionVehicle3","bumperVehicle3","propellerVehicle3","fuelTankVehicle3",
		"Vehicle","character"
	};
	public static string theScene;
	//the six parts of a vehicle, in the order of keyArr
	public static string[] parts = new string[]{"wheels","engine","transmission","bumper","propeller","fuelTank"};

	//0 when the key is not there
	public static int getValueFromKey(string[] keys, int[] values, string key){
		for (int i=0;i<=keys.Length-1;i++){
			if (keys[i]==key){
				return values[i];
			}
		}
		return 0;
	}

	//in memory only
	public static void setCurrentValues(string[] keys, int[] values, string key, int value){
		for (int i=0;i<=keys.Length-1;i++){
			if (keys[i]==key){
				values[i] = value;
			}
		}
	}

	//a saved key is read, an unsaved one is saved with the value it has
	public static void DataSetAndGetIntArray(string[] keys, int[] values){
		for (int i=0;i<=keys.Length-1;i++){
			if (PlayerPrefs.HasKey(keys[i])){
				values[i] = PlayerPrefs.GetInt(keys[i]);
			}else{
				PlayerPrefs.SetInt(keys[i], values[i]);
			}
		}
	}

	public static void DataSetInt(string[] keys, int[] values){
		for (int i=0;i<=keys.Length-1;i++){
			PlayerPrefs.SetInt(keys[i], values[i]);
		}
	}

	public static void DataDeleteInt(string[] keys){
		for (int i=0;i<=keys.Length-1;i++){
			PlayerPrefs.DeleteKey(keys[i]);
		}
	}

	public static int DataMoneyMathe(int have, int price){
		return have - price;
	}

	private static string missionKey(float mission, string key){
		return "Mission" + mission + key;
	}

	public static void DataSetIntForMission(string[] keys, int[] values, float mission){
		for (int i=0;i<=keys.Length-1;i++){
			PlayerPrefs.SetInt(missionKey(mission, keys[i]), values[i]);
		}
	}

	//an unsaved value keeps what it has
	public static void DataGetIntForMission(int[] values, float mission){
		for (int i=0;i<=keyArr.Length-1;i++){
			values[i] = PlayerPrefs.GetInt(missionKey(mission, keyArr[i]), values[i]);
		}
	}

	//the vehicle of the mission being played, 1 when it has none
	public static int setCarNumberForMission(){
		string key = missionKey(MyMission.numberOfCurrentMission, "Vehicle");
		int vehicle = PlayerPrefs.GetInt(key, 1);
		PlayerPrefs.SetInt(key, vehicle);
		return vehicle;
	}

	public static void setStory(){
		PlayerPrefs.SetInt("matchScenes", tempScheduleForStory.matchScenes);
	}

	public static void setDayForStory(){
		PlayerPrefs.SetInt("currentDay", aa.currentDay);
	}

	public static void setMission(){
		PlayerPrefs.SetInt("numberOfMission", MyMission.numberOfMission);
		PlayerPrefs.SetInt("sceneMode", MyMission.sceneMode);
	}

	public static void setCarNumberForStory(int vehicle, int stage){
		PlayerPrefs.SetInt("storyVehicle" + stage, vehicle);
	}

	//the current vehicle's six parts back to level 0
	public static void DataDeleteIntForStoryInUniverse(string[] keys, int[] values){
		int vehicle = getValueFromKey(keys, values, "Vehicle");
		for (int i=0;i<=parts.Length-1;i++){
			setCurrentValues(keys, values, parts[i] + "Vehicle" + vehicle, 0);
			PlayerPrefs.SetInt(parts[i] + "Vehicle" + vehicle, 0);
		}
	}
}
