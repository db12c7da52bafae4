using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialTests : Game
{
	GameObject[] b;
	GameObject skip, p1, p2;
	_AnimationForButton t;
	Car3 car;

	public TutorialTests()
	{
		Host.Register("Tutorial", () =>
		{
			Data("Tutorial", 500);
			var j = Add<_TeachingInJiPin>("Teach");
			j.tag = "TeachingForJiPin";
			j.names = Enumerable.Range(0, 7).Select(i => "n" + i).ToArray();
			b = j.buttons = Enumerable.Range(0, 7).Select(i =>
			{
				GameObject g = Button("B" + i);
				g.AddComponent<_tagForTeachingInJiPin>().tagForJiPin = "n" + i;
				g.transform.position = new Vector3(i, 0, 0);
				return g;
			}).ToArray();
			p1 = j.purchaseButton1 = Button("Buy1");
			p2 = j.purchaseButton2 = Button("Buy2");
			t = Add<_AnimationForButton>("Pointer");
			t.gameObject.AddComponent<MeshRenderer>();
			t.backgrounds = Enumerable.Range(0, 4).Select(i => Add<UISlicedSprite>("Bg")).ToArray();
			t.tips = Enumerable.Range(0, 4).Select(i => Add<UILabel>("Tip")).ToArray();
			t.texts = Enumerable.Range(0, 18).Select(i => "t" + i).ToArray();
			t.skip = skip = Button("Skip");
			Go("Cursor").tag = "cursor";
			car = Add<Car3>("Vehicle1(Clone)");
			car.thePetrol = 20;
			car.theAccelarateOil = 5;
		});
	}

	void Load()
	{
		Host.Load("Tutorial");
		Host.Step(0.1f);
	}

	[Fact]
	public void WalksThreeStagesOneButtonAtATime()
	{
		Load();
		Assert.Equal("t0", t.tips[1].text);
		Assert.True(UICamera.Click(b[0]));
		Assert.Equal(1, PlayerPrefs.GetInt("TeachingLevel"));

		Load();
		int[] slot = { 1, 1, 0, 1, 0, 3, 0 };
		for (int i = 0; i < 6; i++)
		{
			Assert.False(UICamera.Click(b[i + 1]));
			Assert.True(UICamera.Click(b[i]));
			Assert.Equal("t" + (2 * i + 2), t.tips[1].text);
			Assert.True(UICamera.Click(i % 2 == 0 ? p1 : p2));
			Assert.True(t.tips[slot[i + 1]].enabled);
			Assert.Equal("t" + (2 * i + 3), t.tips[slot[i + 1]].text);
		}
		Assert.Equal(new Vector3(4.4f, -2.7f, -3), t.transform.position);
		Assert.Equal(2, PlayerPrefs.GetInt("TeachingLevel"));

		Load();
		Assert.Equal("t14", t.tips[0].text);
		for (int i = 0; i < 3; i++)
		{
			Assert.Equal(new Vector3(i, 0, -4), t.transform.position);
			Assert.False(UICamera.Press(b[i + 1], true));
			Assert.True(UICamera.Press(b[i], true));
			Assert.False(t.renderer.enabled);
			if (i == 0) car.thePetrol = 5;
			else if (i == 1) car.theAccelarateOil = 0;
			else car.transform.position = new Vector3(100, 0, 0);
			Host.Step(1);
			Assert.True(t.renderer.enabled);
			Assert.Equal("t" + (15 + i), t.tips[i < 1 ? 0 : 1].text);
		}
		Assert.True(UICamera.Press(b[3], true));
		Assert.Equal(3, PlayerPrefs.GetInt("TeachingLevel"));
	}

	[Fact]
	public void SkipGivesLevelOnePartsAndLoadsTheValley()
	{
		Load();
		skip.SetActiveRecursively(true);
		Assert.True(UICamera.Click(skip));
		Host.Step(0.1f);
		Assert.Equal("_Game_Valley", Application.loadedLevelName);
		Assert.Equal(3, PlayerPrefs.GetInt("TeachingLevel"));
		Assert.Equal(new[] { 500, 0, 1, 1, 1, 1, 1, 1, 0 }, _PlayerPrefs.keyArr.Take(9).Select(k => PlayerPrefs.GetInt(k, -1)));
	}
}
