/*
 * Tests of the two offer-wall listeners, which receive a reported diamond total as a string and
 * add its rise over the last report to the diamonds of the level they are in.
 */
using System;
using UnityEngine;
using Xunit;

public class OfferWallTests : Game
{
	_Shop_Soso shop;
	_Data data;

	/// <summary>The level with a shop holding 50 diamonds, a data holding 70 and the listener; 20 was last reported.</summary>
	GameObject Wall(bool youMi, string scene)
	{
		// Saved diamonds are 50 and the last report is 20, so a report of 25 is a rise of 5.
		PlayerPrefs.SetInt("diamond", 50);
		PlayerPrefs.SetInt(youMi ? "youmiDiamond" : "dianruDiamond", 20);
		GameObject wall = null;
		Host.Load(scene, () =>
		{
			shop = ShopTests.Shop();
			data = Data(scene, 0, 70);
			data.getTarge = new[] { Add<UILabel>("Coins"), Add<UILabel>("Gems") };
			wall = Go("Wall");
			if (youMi)
			{
				var l = wall.AddComponent<YouMiListenner>();
				l.sceneName = scene; l.dataInShop = shop; l.dataInData = data;
			}
			else
			{
				var l = wall.AddComponent<DianRuEventListenner>();
				l.sceneName = scene; l.dataInShop = shop; l.dataInData = data;
			}
		});
		Host.Step(0);
		return wall;
	}

	static void Send(GameObject wall, bool youMi, string points) { wall.SendMessage(youMi ? "getYouMiPoints" : "getDianRuPoints", points); }

	[Theory]
	[InlineData(false, "_UI_Shop", 55, 55, 70, "")]
	[InlineData(false, "_UI_Modified", 75, 50, 75, "75")]
	[InlineData(false, "_UI_SelectCar", 75, 50, 75, "75")]
	[InlineData(false, "_Game_Valley", 75, 50, 75, "")]
	[InlineData(true, "_UI_Shop", 55, 55, 70, "")]
	[InlineData(true, "_UI_Modified", 75, 50, 75, "75")]
	[InlineData(true, "_UI_SelectCar", 75, 50, 75, "75")]
	[InlineData(true, "_Game_Valley", 75, 50, 75, "")]
	public void AReportedTotalAddsItsIncreaseToTheLevelsDiamonds(bool youMi, string scene, int saved, int inShop, int inData, string dataShows)
	{
		// In _UI_Shop the rise goes to the saved total and to the shop (55) while the Data stays
		// at 70. Elsewhere the Data's 70 plus 5 is saved and held (75) and the shop stays at 50;
		// only the garage and car-select scenes show 75 on the gems label.
		Send(Wall(youMi, scene), youMi, "25");
		Assert.Equal(saved, PlayerPrefs.GetInt("diamond"));
		Assert.Equal(25, PlayerPrefs.GetInt(youMi ? "youmiDiamond" : "dianruDiamond"));
		Assert.Equal(new[] { inShop, inShop }, new[] { shop.itemAllInt[7], shop.money[0] });
		Assert.Equal(inShop.ToString(), shop.moneyLabel[0].text);
		Assert.Equal(inData, data.getInt[1]);
		Assert.Equal(dataShows, data.getTarge[1].text);
	}

	[Theory]
	[InlineData(false, "_UI_Shop", "-1")]
	[InlineData(false, "_UI_Modified", "2.5")]
	[InlineData(true, "_Game_Valley", "x")]
	public void ANonReportChangesNothing(bool youMi, string scene, string points)
	{
		GameObject wall = Wall(youMi, scene);
		// "-1" is taken without error and the others throw FormatException; none of them changes a
		// diamond count or the last report.
		Exception e = Record.Exception(() => Send(wall, youMi, points));
		Assert.Equal(points == "-1" ? null : typeof(FormatException), e?.GetType());
		Assert.Equal(new[] { 50, 20 }, new[] { PlayerPrefs.GetInt("diamond"), PlayerPrefs.GetInt(youMi ? "youmiDiamond" : "dianruDiamond") });
		Assert.Equal(new[] { 50, 70 }, new[] { shop.itemAllInt[7], data.getInt[1] });
	}
}
