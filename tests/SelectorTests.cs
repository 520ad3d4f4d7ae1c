/*
 * Checks the vehicle and level selector scripts. A CarChooser click flags one vehicle on a
 * CarSpawner and plays its selection clip. Fade buttons play paired clips. LevelSelector and
 * CarEnabler load a level and leave the chosen vehicle at the spawner. BackToMainMenu and Deleter
 * clear the objects the selector keeps across loads.
 */
using UnityEngine;
using Xunit;

public class SelectorTests : Scene
{
	/// <summary>
	/// Four objects with an Animation stand in for the chooser's targets, so each one's played clip
	/// can be read.
	/// </summary>
	static GameObject[] Targets()
	{
		GameObject[] targets = new GameObject[4];
		for (int i = 0; i < 4; i++) targets[i] = Add<Animation>("Vehicle" + i).gameObject;
		return targets;
	}

	/// <summary>The selector scene: a disabled spawner at (10, 4) with a prefab per vehicle, and a chooser for the sport car, clicked.</summary>
	static CarSpawner ChooseSport(GameObject[] targets)
	{
		CarSpawner spawner = Add<CarSpawner>("CarSpawner");
		spawner.enabled = false;
		spawner.transform.position = new Vector3(10, 4, 0);
		spawner.vehOne = Prefab("4x4", "Player");
		spawner.vehTwo = Prefab("Sport", "Player");
		spawner.vehThree = Prefab("SuperSport", "Player");
		spawner.vehFour = Prefab("Bike", "Player");
		spawner.isVehOne = true;
		CarChooser chooser = Add<CarChooser>("Sport");
		chooser.objectWithOtherScript = spawner.transform;
		chooser.target = targets[0]; chooser.target1 = targets[1]; chooser.target2 = targets[2]; chooser.target3 = targets[3];
		chooser.isSport = true;
		chooser.gameObject.SendMessage("OnMouseUp");
		return spawner;
	}

	[Fact]
	public void ChoosingAVehicleFlagsOnlyIt()
	{
		GameObject[] targets = Targets();
		CarSpawner spawner = ChooseSport(targets);
		// Choosing the sport car clears the preset isVehOne and sets only isVehTwo. The clip plays
		// on target1, and target0 plays nothing.
		Assert.Equal(new[] { false, true, false, false }, new[] { spawner.isVehOne, spawner.isVehTwo, spawner.isVehThree, spawner.isVehFour });
		Assert.Equal("VehSelected", targets[1].animation.played);
		Assert.Null(targets[0].animation.played);
	}

	[Fact]
	public void PanelFadesPlayTheirClips()
	{
		GameObject[] targets = Targets();
		VehicleSelectionFade toLevels = Button<VehicleSelectionFade>("ToLevels");
		LevelSelectionFade toVehicles = Button<LevelSelectionFade>("ToVehicles");
		toLevels.target = toVehicles.target = targets[0];
		toLevels.target1 = toVehicles.target1 = targets[1];
		toLevels.gameObject.SendMessage("OnMouseUpAsButton");
		Assert.Equal("VehicleSelFadeOut", targets[0].animation.played);
		Assert.Equal("LevelSelFadeIn", targets[1].animation.played);
		toVehicles.gameObject.SendMessage("OnMouseUpAsButton");
		Assert.Equal("VehicleSelFadeIn", targets[0].animation.played);
		Assert.Equal("LevelSelFadeOut", targets[1].animation.played);
	}

	[Fact]
	public void LoadingALevelSpawnsTheChosenVehicleThere()
	{
		CarSpawner spawner = ChooseSport(Targets());
		LevelSelector selector = Add<LevelSelector>("LevelSelector");
		selector.isLevelOne = true;
		selector.objectWithOtherScript = spawner.transform;
		selector.levelasync = Child(selector.gameObject, "Loading", 0).transform;
		selector.LevelSel = Child(selector.gameObject, "LevelSel", 0).transform;
		selector.levelasync.gameObject.SetActive(false);
		selector.LevelSel.gameObject.SetActive(false);
		Engine.Frame(0.02f);
		selector.gameObject.SendMessage("OnMouseUp");
		// The loading object shows at once on click. Within 0.1 s Level 1 is loaded, LevelSel is
		// shown and the spawner is enabled.
		Assert.True(selector.levelasync.gameObject.activeSelf);
		Engine.Run(0.1f);
		Assert.Equal("Level 1", Application.loadedLevelName);
		Assert.True(selector.LevelSel.gameObject.activeSelf);
		Assert.True(spawner.enabled);
		// After the load the selector targets are no longer found. A single Player-tagged Sport
		// instance stands at the spawner's (10, 4, 0).
		Assert.Null(GameObject.Find("Vehicle0"));
		Assert.Equal(new Vector3(10, 4, 0), GameObject.Find("Sport").transform.position);
		Assert.Equal(1, Count("Player"));

		Engine.Reset();
		spawner = ChooseSport(Targets());
		CarEnabler enabler = Add<CarEnabler>("CarEnabler");
		enabler.objectWithOtherScript = spawner.transform;
		enabler.levelasync = Child(enabler.gameObject, "Loading", 0).transform;
		Engine.Frame(0.02f);
		// CarEnabler loads the level named in the message and places the Sport car at the
		// spawner's position too.
		enabler.gameObject.SendMessage("LoadLevelWithProgress", "Level 2");
		Engine.Run(0.1f);
		Assert.Equal("Level 2", Application.loadedLevelName);
		Assert.Equal(new Vector3(10, 4, 0), GameObject.Find("Sport").transform.position);
	}

	[Fact]
	public void LeavingTheSelectorClearsItsObjects()
	{
		CarSpawner spawner = Add<CarSpawner>("CarSpawner");
		CarEnabler enabler = Add<CarEnabler>("CarEnabler");
		BackToMainMenu back = Button<BackToMainMenu>("Back");
		back.spawner = spawner.transform;
		back.enabler = enabler.transform;
		// The back button loads Main Menu and destroys both the spawner and the enabler.
		back.gameObject.SendMessage("OnMouseUpAsButton");
		Engine.Frame(0.02f);
		Assert.Equal("Main Menu", Application.loadedLevelName);
		Assert.False(spawner);
		Assert.False(enabler);

		// These are kept across loads. Deleter leaves them alive at 0.08 s, has removed all three
		// by 0.12 s and destroys itself as well.
		foreach (string name in new[] { "LevelSelector", "CarSpawner", "CarEnabler" }) Object.DontDestroyOnLoad(new GameObject(name));
		Deleter deleter = Add<Deleter>("Deleter");
		deleter.This = deleter.gameObject;
		Engine.Run(0.08f);
		Assert.NotNull(GameObject.Find("CarEnabler"));
		Engine.Run(0.04f);
		Assert.Null(GameObject.Find("LevelSelector") ?? GameObject.Find("CarSpawner") ?? GameObject.Find("CarEnabler"));
		Assert.False(deleter);

		// With none of those objects present a Deleter still destroys itself within 0.12 s.
		deleter = Add<Deleter>("Deleter");
		deleter.This = deleter.gameObject;
		Engine.Run(0.12f);
		Assert.False(deleter);
	}
}
