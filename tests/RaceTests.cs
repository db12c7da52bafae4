/*
 * Tests of a race: the chosen car is set up from its saved part levels, and the HUD follows aa's
 * shared values. Zombie hits and pickups are counted into MyMission, and blood and violent hits
 * are recorded. The last test checks when a crash counts as violent.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : Game
{
	[Theory]
	[InlineData(1, 3, 13, 10)]
	[InlineData(1, 2, 12, 10)]
	[InlineData(4, 3, 12, 0)]
	public void SetUpAppliesTheCarOnceAndTheHudFollows(int vehicle, int bumper, float mass, float petrol)
	{
		// Two texture sets; in _Game_China the second set is put on its materials, and the first
		// set's material is left without a texture.
		var tex = new int[2].Select(_ => new _ScenesMat.TexAll { scenesMat = new Material(), scenesTex = new Texture(), scenesMat_2 = new Material(), scenesTex_2 = new Texture() }).ToArray();
		Host.Load("_Game_China", () =>
		{
			// The car is laid out with its cameras, listener, bumper collider, saw and blade all
			// off, then copied five times as the vehicle prefabs. The race brings up
			// Vehicle{n}(Clone).
			GameObject car = Go("Vehicle" + vehicle);
			car.AddComponent<Rigidbody>();
			car.AddComponent<_InitGraphic>().car = car.AddComponent<Car3>();
			Add<Camera>("Camera2", car).enabled = false;
			var cam = Add<Camera>("Camera3", car);
			cam.enabled = false;
			cam.gameObject.AddComponent<AudioListener>().enabled = false;
			cam.gameObject.AddComponent<cameraController>().target = car;
			Button("bumper_box", car).collider.enabled = false;
			var saw = Add<Animation>("saw", car);
			saw.enabled = false;
			Add<Renderer>("blade", saw.gameObject).enabled = false;
			Go("_GamIn_Panel", car);
			var p = Add<ChangeCar>("Panelm" + vehicle);
			var s = Add<UISlicedSprite>("s", p.gameObject);
			p.carBody = p.carA = p.carB = s;
			p.carWheel = new[] { s, s };
			p.carbd = p.ChangeB = p.Wheel = new string[9];
			_Data data = Data("_Game_China");
			// Indexes 5 and 7 of keyArr are vehicle 1's bumper and fuel tank. The rows expect one
			// unit of mass per bumper level (13 at level 3, 12 at level 2) and 5 petrol per tank
			// level (2×5=10). keyArr has no part keys for vehicle 4, whose row expects petrol 0.
			data.getInt[5] = bumper; data.getInt[7] = 2; data.getInt[20] = vehicle;
			var d = data.gameObject.AddComponent<DataInGame>();
			d.bumper[2] = 1; d.fuelTank[4] = 5;
			data.gameObject.AddComponent<chooseCar_Running>().vehicles = Enumerable.Repeat(Host.Prefab(car), 5).ToArray();
			var m = data.gameObject.AddComponent<_ScenesMat>();
			m.data = data; m.tex = tex;
			var hud = data.gameObject.AddComponent<_Camera_Control>();
			hud.slider[0] = new _Camera_Control.Slider { sliderName = Add<UIFilledSprite>("Bar") };
			hud.statistics[0] = new _Camera_Control.Statistics { labelName = Add<UILabel>("Label") };
			hud.zhizhen = Go("Needle");
			Add<moveGround>("Ground");
			Add<Loop>("Anim").gameObject.AddComponent<Animation>();
		});
		// The HUD values are set after loading and before the first frame, which copies them to
		// the bar, label and needle; 0.75 shows as a 60 degree turn about z.
		aa.sliderValue = new[] { 0.4f };
		aa.statistics = new[] { "7" };
		aa.zhizhen = 0.75f;
		Host.Step(0.5f);

		GameObject c = GameObject.Find("Vehicle" + vehicle + "(Clone)");
		Assert.Equal(mass, c.rigidbody.mass);
		Assert.Equal(petrol, c.GetComponent<Car3>().thePetrol);
		// The car's properties are applied once: afterwards _InitGraphic is removed and
		// aa.tagOfGraphic is cleared.
		Assert.Null(c.GetComponent<_InitGraphic>());
		Assert.False(aa.tagOfGraphic);
		Assert.All(c.GetComponentsInChildren<Behaviour>().Where(b => b is Camera || b is AudioListener), b => Assert.True(b.enabled));
		// The bumper collider is turned on for vehicles 1 to 3, and the saw runs and shows only
		// when the bumper is at level 3.
		Assert.Equal(vehicle < 4, GameObject.Find("bumper_box").collider.enabled);
		Assert.Equal(vehicle < 4 && bumper == 3, GameObject.Find("saw").animation.isPlaying && GameObject.Find("saw/blade").renderer.enabled);
		Assert.Equal(new Vector3(2.65f, 2, -20), GameObject.Find("Camera3").transform.position);
		Assert.Equal(new[] { tex[1].scenesTex, tex[1].scenesTex_2, null }, new[] { tex[1].scenesMat.mainTexture, tex[1].scenesMat_2.mainTexture, tex[0].scenesMat.mainTexture });
		Assert.Equal(0.4f, GameObject.Find("Bar").GetComponent<UIFilledSprite>().fillAmount);
		Assert.Equal("7", GameObject.Find("Label").GetComponent<UILabel>().text);
		Assert.Equal(Quaternion.Euler(0, 0, 60), GameObject.Find("Needle").transform.rotation);
		Assert.Equal(WrapMode.Loop, GameObject.Find("Anim").animation.wrapMode);
		Host.Step(4);
		Assert.InRange(GameObject.Find("Ground").transform.position.y, -1.31f, -1.3f);
	}

	[Theory]
	[InlineData(0, 480, 100)]
	[InlineData(2, 144, 50)]
	public void HitsLimpZombiesCountPickupsAndBleed(int level, float mass, float force)
	{
		// With a saved massofmummy of 3 and a head of mass 2, the rows expect the head's mass at
		// 480 and break force at 100 at level 0, and 144 and 50 at level 2.
		PlayerPrefs.SetFloat("massofmummy", 3);
		GameObject car = null, zombie = null, head = null;
		Host.Load("_Game_Valley", () =>
		{
			_Data data = Data("_Game_Valley");
			data.getInt[5] = level; data.getInt[20] = 1;
			car = Button("Body");
			car.AddComponent<Rigidbody>().velocity = new Vector3(6, 0, 0);
			car.AddComponent<Car3>();
			car.AddComponent<violentCrash>();
			Add<collisionJiance>("bumper_box", car);
			Add<collisionjiance>("saw", car).level_Bum = level;
			zombie = Button("sang");
			zombie.AddComponent<Animation>().Play();
			zombie.AddComponent<sang>();
			zombie.AddComponent<dieawayMummy>();
			head = Button("Bip01 Head", zombie);
			head.AddComponent<Rigidbody>().mass = 2;
			head.rigidbody.isKinematic = true;
			head.AddComponent<CharacterJoint>().breakForce = 100;
			GameObject drop = Go("blood");
			drop.AddComponent<Rigidbody>();
			drop.AddComponent<dieawayBlood>();
			head.AddComponent<Penxue>().bloods = new[] { Host.Prefab(drop) };
			Add<EnergyCollision>("Energy"); Add<PetrolCollision>("Petrol"); Add<PropCollision>("Prop");
			Add<UILabel>("LabelForEnergy"); Add<UILabel>("LabelForPetrol");
		});
		Host.Step(0.1f);
		// Two saw hits and three bumper exits, two of them by the head, count one zombie, which
		// then stops taking hits and stops its animation.
		for (int i = 0; i < 2; i++) GameObject.Find("saw").SendMessage("OnTriggerEnter", head.collider);
		foreach (var c in new[] { head, head, zombie }) GameObject.Find("bumper_box").SendMessage("OnTriggerExit", c.collider);
		Assert.Equal(mass, head.rigidbody.mass, 3);
		Assert.False(head.rigidbody.isKinematic);
		Assert.Equal(force, head.GetComponent<CharacterJoint>().breakForce);
		Assert.Equal(1, MyMission.numberOfMummy);
		Assert.False(zombie.collider.enabled || zombie.animation.isPlaying);

		// Each pickup is touched by the head and then by the car; each is taken once, its object
		// is gone, and the energy and petrol labels show 1.
		foreach (var c in new[] { head.collider, car.collider })
			foreach (var p in new[] { "Energy", "Petrol", "Prop" }) GameObject.Find(p).SendMessage("OnTriggerEnter", c);
		// A hit on a head at speed 6 leaves violentSpeed on 0.4 s later and off 0.1 s after that.
		car.SendMessage("OnCollisionEnter", new Collision(head));
		Host.Step(0.4f);
		Assert.True(DataInGame.violentSpeed);
		Assert.Null(GameObject.Find("Energy") ?? GameObject.Find("Petrol") ?? GameObject.Find("Prop"));
		Assert.Equal(new[] { 1, 1, 1 }, new[] { MyMission.numberOfEnergy, MyMission.numberOfPetrol, MyMission.numberOfProp });
		Assert.Equal("11", GameObject.Find("LabelForEnergy").GetComponent<UILabel>().text + GameObject.Find("LabelForPetrol").GetComponent<UILabel>().text);
		Host.Step(0.1f);
		Assert.False(DataInGame.violentSpeed);

		// A joint break of 5 records nothing; one of 10 saves violentblood and violentspeed as
		// "true" and sprays six drops, each renamed as it is counted.
		head.SendMessage("OnJointBreak", 5f);
		Assert.False(PlayerPrefs.HasKey("violentblood"));
		head.SendMessage("OnJointBreak", 10f);
		Assert.Equal("truetrue", PlayerPrefs.GetString("violentblood") + PlayerPrefs.GetString("violentspeed"));
		int n = 0;
		for (GameObject g; (g = GameObject.Find("blood(Clone)")) != null; n++) g.name = "drop";
		Assert.Equal(6, n);
		// Three seconds later the drops and the zombie are destroyed, and a destroyed object
		// compares as false.
		Host.Step(3);
		Assert.Null(GameObject.Find("drop"));
		Assert.False(zombie);
	}

	[Theory]
	[InlineData(4, 0)]
	[InlineData(6, 1)]
	public void ASlowOrTooSoonHitIsNotViolent(float speed, float limit)
	{
		// The violent hit above was at speed 6 with no time limit; here speed 4 is too slow, and a
		// limit of 1 s blocks a hit at speed 6.
		GameObject car = Add<Car3>("Body").gameObject;
		car.GetComponent<Car3>().violentTimeLimit = limit;
		car.AddComponent<Rigidbody>().velocity = new Vector3(speed, 0, 0);
		car.AddComponent<violentCrash>().SendMessage("OnCollisionEnter", new Collision(Go("Bip01 Head")));
		Assert.False(DataInGame.violentSpeed);
	}
}
