// What every test shares: a fresh engine, save file and match state, and short ways to lay out objects.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game
{
	protected Game()
	{
		Host.Reset(Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid()));
		MyMission.matchMode = 0;
		MyMission.numberOfMummy = MyMission.numberOfEnergy = MyMission.numberOfPetrol = MyMission.numberOfProp = MyMission.numberOfSaw = 0;
		MyMission.numberOfCurrentMission = 0;
		MyMission.numberOfMission = 1;
		MyMission.sceneMode = MyMission.currentSceneMode = MyMission.currentDay = 0;
		tempScheduleForStory.matchScenes = 0;
		aa.tempArr = null; aa.tagOfGraphic = false; aa.currentDay = 0; aa.zhizhen = 0;
		aa.sliderValue = null; aa.statistics = null;
		aa.numberOfHit = aa.numberOfMummy = aa.numberOfChance = aa.numberOfGold = 0;
		_PlayerPrefs.theScene = null;
		_Load_Scenes.scenesLevel = null;
		_CanPressForMission.currentMissionNum = 0;
		_StartAll.startTimer = 0;
		GetAndSetTime.count = 0;
		DataInGame.violentSpeed = false;
		_Flipper.severalDaysModeInMission = false;
		AudioListener.volume = 1;
	}

	/// <summary>A new object, under parent when one is given.</summary>
	protected static GameObject Go(string name, GameObject parent = null)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>A new object holding T.</summary>
	protected static T Add<T>(string name, GameObject parent = null) where T : Component
	{
		return Go(name, parent).AddComponent<T>();
	}

	/// <summary>A clickable object: an enabled BoxCollider.</summary>
	protected static GameObject Button(string name, GameObject parent = null)
	{
		GameObject go = Go(name, parent);
		go.AddComponent<BoxCollider>();
		return go;
	}

	/// <summary>A button whose click sends functionName to target.</summary>
	protected static GameObject Button(string name, GameObject target, string functionName, GameObject parent = null)
	{
		GameObject go = Button(name, parent);
		var message = go.AddComponent<UIButtonMessage>();
		message.target = target;
		message.functionName = functionName;
		return go;
	}

	/// <summary>The Data object of a screen: _Data for the scene with values under _PlayerPrefs.keyArr.</summary>
	protected static _Data Data(string scenes, params int[] values)
	{
		var data = Add<_Data>("Data");
		data.scenes = scenes;
		data.getInt = new int[22];
		values.CopyTo(data.getInt, 0);
		data.Mathe = new int[2];
		return data;
	}

	protected static int Value(_Data data, string key) { return _PlayerPrefs.getValueFromKey(data.getIntName, data.getInt, key); }
}
