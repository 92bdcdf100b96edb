//Stands in for the ad SDK's AdManager: no ad is ever shown and none rewards.
using UnityEngine;

public class AdManager : MonoBehaviour {

	public static int soma, silver, zenis;

	public void RequestRewardBasedVideo(){
	}
}
