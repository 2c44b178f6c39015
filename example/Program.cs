using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

// The start: does Unity's part for the game scripts. It shows the car selection screen, clicks the
// up button and Play, then plays level01 for some seconds (the first argument, 30 by default) with
// the pointer sweeping and Fire1 held, printing what the screen shows once a second.
// The game's Debug.Log lines go to game.log.
float seconds = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 30f;
Host.Log = new StreamWriter("game.log") { AutoFlush = true };
Scenes.Register();
Scenes.CarSelection();
Host.Step();
Host.Click = Scenes.UpButton;
for (int frame = 0; frame < 60; frame++)
	Host.Step();
Console.WriteLine($"Car selection: car {GameController.carNum} chosen, the row slid to y {Host.Objects.First(o => o.name == "Cars").transform.position.y:F2}");
Host.Click = Scenes.PlayButton;
Host.Step();
Host.Step();
Console.WriteLine("Level " + Scenes.Level + ": " + GameObject.FindWithTag("Player").name + " created");

Host.MouseButtons.Add(0);
Host.Buttons.Add("Fire1");
for (int frame = 1; frame <= seconds * 60 && !Host.HasQuit; frame++) {
	Host.MousePosition = new Vector3(Screen.width * (0.5f + 0.45f * MathF.Sin(frame / 50f)), Screen.height * 0.2f, 0);
	Host.Step();
	if (frame % 60 == 0)
		Console.WriteLine($"{frame / 60,3} s  screen: {string.Join("  ", Host.Labels)}  health {PlayerMove.barLength:F2}  enemies {Host.Objects.Count(o => o.tag == "enemyCar")}"
			+ (PlayerMove.gameOVer ? "  GAME OVER" : ""));
}
Application.Quit();
Console.WriteLine("Quit; PlayerPrefs saved to " + Host.PrefsFile);
