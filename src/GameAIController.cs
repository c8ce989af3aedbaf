/*
 * Holds one static switch, shouldShowBanner, which the example and tests set.
 */
using UnityEngine;

public class GameAIController : MonoBehaviour {

	public static bool shouldShowBanner;
}
