/*
 * Checks the game scripts with xUnit on the stubbed engine and ad SDK: At puts a component on a
 * new object at a given x, and PlayerLoop.RunFrame steps Start, Update and due Invoke calls before
 * the asserts.
 */
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests {

	public GameTests() {
		// xUnit runs this before each test, so every test starts with no handler and the same
		// camera.
		typeof(AdHandlerScript).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Camera.main = new Camera { orthographicSize = 5f, aspect = 16f / 9f };
	}

	private static T At<T>(float x) where T : MonoBehaviour, new() {
		T component = new GameObject("").AddComponent<T>();
		component.transform.position = new Vector3(x, 0f, 0f);
		return component;
	}

	[Fact]
	public void OneHandlerAcrossScenes() {
		AdHandlerScript first = AdHandlerScript.Instance, second = At<AdHandlerScript>(0f);
		Assert.Same(first, AdHandlerScript.Instance);
		Assert.Empty(second.gameObject.components);
		Assert.Contains(second.gameObject, GameObject.scene);
		// LoadScene keeps only objects passed to DontDestroyOnLoad, so the first handler's object
		// must be among them.
		SceneManager.LoadScene("");
		Assert.Contains(first.gameObject, GameObject.scene);
	}

	[Fact]
	public void StartLoadsAds() {
		GameAIController.shouldShowBanner = false;
		AdHandlerScript ads = At<AdHandlerScript>(0f);
		PlayerLoop.RunFrame(0f);
		Assert.True(ads.isAdLoaded);
		Assert.Equal(1, ads.interstitial.loadCount);
		Assert.False(ads.bannerView.isShowing);
		GameAIController.shouldShowBanner = true;
		ads.requestBannerAdAfterFailed();
		Assert.True(ads.bannerView.isShowing);
	}

	[Fact]
	public void FailedLoadRetriesAfterTenSeconds() {
		AdHandlerScript ads = At<AdHandlerScript>(0f);
		Ad.noFill = true;
		PlayerLoop.RunFrame(0f);
		Ad.noFill = false;
		Assert.False(ads.isAdLoaded);
		// The retry thus falls between 9.9 and 10.1 seconds after the failed load, as an Invoke
		// fires once it is due.
		PlayerLoop.RunFrame(9.9f);
		Assert.Equal(1, ads.interstitial.loadCount);
		PlayerLoop.RunFrame(0.2f);
		Assert.True(ads.isAdLoaded);
		Assert.Equal(2, ads.interstitial.loadCount);
	}

	[Fact]
	public void ElementsKeepEdgeGaps() {
		AutoPositionScript left = At<AutoPositionScript>(-2.5f), centre = At<AutoPositionScript>(0f), right = At<AutoPositionScript>(2.5f);
		PlayerLoop.RunFrame(0f);
		// 8.19 is the half width 5 × 16/9 ≈ 8.89 less 0.7, the distance from 2.5 to 3.2.
		Assert.Equal(-8.19f, left.transform.position.x, 2);
		Assert.Equal(0f, centre.transform.position.x);
		Assert.Equal(8.19f, right.transform.position.x, 2);
	}

	[Fact]
	public void ScaleIsCopied() {
		ResizeBackGroundScript background = At<ResizeBackGroundScript>(0f);
		AutoPositionScript scaled = At<AutoPositionScript>(0f), unscaled = At<AutoPositionScript>(0f);
		scaled.shouldScale = true;
		PlayerLoop.RunFrame(0f);
		// 2.78 traces ResizeBackGroundScript: 16/9 × 5 × 2 ≈ 17.78, divided by 6.4.
		Assert.Equal(2.78f, background.transform.localScale.x, 2);
		Assert.Equal(background.transform.localScale, scaled.transform.localScale);
		Assert.Equal(1f, unscaled.transform.localScale.x);
	}
}
