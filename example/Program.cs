// Plays the engine's part: one scene, its frames, then another scene.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

var words = args.ToList();
// Remove returns whether the flag was there and drops it, leaving the aspect ratio first and
// element x positions after it.
GameAIController.shouldShowBanner = words.Remove("--banner");
Ad.noFill = words.Remove("--no-fill");
Camera.main = new Camera { orthographicSize = 5f, aspect = float.Parse(words[0]) };
new GameObject("Background").AddComponent<ResizeBackGroundScript>();
foreach (string x in words.Skip(1)) {
	var element = new GameObject(x).AddComponent<AutoPositionScript>();
	element.transform.position = new Vector3(float.Parse(x), 0f, 0f);
	element.shouldScale = true;
}
var ads = new GameObject("Ads").AddComponent<AdHandlerScript>();
// Ad loads made in this first frame fail because noFill is still on.
PlayerLoop.RunFrame(1f);
Ad.noFill = false;
foreach (var element in GameObject.scene.SelectMany(o => o.components).OfType<AutoPositionScript>())
	Console.WriteLine($"x = {element.transform.position.x:0.##}, scale {element.transform.localScale.x:0.###}");
Console.WriteLine($"isAdLoaded {ads.isAdLoaded}, banner shows {ads.bannerView.isShowing}");
// Eleven one-second frames carry the clock past the ten-second retry the tests expect after a
// failed load.
for (int i = 0; i < 11; i++) PlayerLoop.RunFrame(1f);
Console.WriteLine($"isAdLoaded {ads.isAdLoaded}, loads: banner {ads.bannerView.loadCount}, interstitial {ads.interstitial.loadCount}");
SceneManager.LoadScene("Next");
// The printout below tells whether Instance still refers to the first handler after the scene
// change.
new GameObject("Ads").AddComponent<AdHandlerScript>();
Console.WriteLine($"same handler {AdHandlerScript.Instance == ads}");
