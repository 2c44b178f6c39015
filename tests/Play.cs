using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the scenes as the host does: a fresh scene, frames of 1/60 s, clicks and lookups.</summary>
static class Play
{
	public static void Fresh(double? rolls = null)
	{
		Host.Reset();
		Host.Log = TextWriter.Null;
		Host.PrefsFile = Path.GetTempFileName();
		UnityEngine.Random.Generator = rolls is double r ? new Rolls(r) : new System.Random(7);
		storeScript.enable_PowerShot = storeScript.enable_Repair = storeScript.enable_Magnet = 0;
		carSelecting.k = carSelecting.l = carSelecting.m = carSelecting.n = 0;
		moveMagnet.collides = moveMagnet.speedUP = false;
		enemyCar01_AI.double_Score = truck_Move.doubleScore = false;
		GameController.levelUp_01 = GameController.levelUp_02 = GameController.levelUp_03 = GameController.levelUp_04 = false;
		DisplayScore.enemyAndDistance = 0;
	}

	public static void Seconds(float seconds)
	{
		for (float end = Time.time + seconds - 0.001f; Time.time < end;)
			Host.Step();
	}

	public static void Click(Vector2 at)
	{
		Host.Click = at;
		Host.Step();
	}

	/// <summary>Holds Fire1 for one frame and tells how many bullets came out.</summary>
	public static int Volley()
	{
		int before = Count("Bullet(Clone)");
		Host.Buttons.Add("Fire1");
		Host.Step();
		Host.Buttons.Remove("Fire1");
		return Count("Bullet(Clone)") - before;
	}

	public static GameObject Find(string name) => Host.Objects.FirstOrDefault(o => o.name == name);

	public static int Count(string name) => Host.Objects.Count(o => o.name == name);

	/// <summary>A copy of the prefab in the scene, at a place.</summary>
	public static GameObject Put(GameObject prefab, float x, float y) => Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);

	/// <summary>Camera and GameController with the four cars; after the first frame the chosen car is on the road.</summary>
	public static PlayerMove Road(int carNum)
	{
		Scenes.MainCamera(8f);
		Scenes.Controller();
		GameController.carNum = carNum;
		Host.Step();
		return GameObject.FindWithTag("Player").GetComponent<PlayerMove>();
	}

	/// <summary>Rolls that always give the same fraction of the range: 0 gives every minimum.</summary>
	sealed class Rolls : System.Random
	{
		readonly double fraction;

		public Rolls(double fraction) => this.fraction = fraction;

		public override double NextDouble() => fraction;
	}
}
