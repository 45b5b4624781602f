using UnityEngine;
using System.Collections;

public class MainMenuClouds : MonoBehaviour {
	[SerializeField]
	private GameObject cloudHolder;
	[SerializeField]
	private GameObject cloudHolder2;
	//Where are we starting/ending the clouds
	private Vector3 startPos;
	private Vector3 endPos;
	private Vector3 currentPos;
	private Vector3 firstTimeStart;
	
	//Whether or not we're moving the clouds
	private bool cloudsCanMove = false;
	bool firstRun = false;
	private bool secondCloudsMoving;
	
	private void Start() {
		startPos = new Vector3(-60f, 11.24f, -41f);
		endPos = new Vector3(55f, 11.24f, -41f);
		
		StartClouds();
	}
	#region Move Clouds
	//Begin to move the clouds
	public void StartClouds() {
		//Set the position of the cloud holder to the starting position before moving it
		cloudHolder.transform.localPosition = startPos;
		cloudHolder2.transform.localPosition = startPos;
		cloudsCanMove = true;
		firstRun = true;
		firstTimeStart = new Vector3(0f, 11.24f, -41f);
		StartCoroutine(MoveClouds());
	}
	
	//Stop the movement of the clouds
	public void StopClouds() {
		cloudsCanMove = false;
	}
	
	/// <summary>
	/// Runs until StopClouds, which is only checked between passes, so a pass in progress always
	/// finishes. Calling StartClouds again starts a second copy of this loop.
	/// </summary>
	IEnumerator MoveClouds() {
		while (cloudsCanMove) {
			//Total time allowed over the course of the movement
			float TIME_ALLOWED = 1f;
			//Current percent that we've moved
			float t = 0f;
			//How long to wait before the cloud moves again. default is 50 for a SLOW time
			float duration = (firstRun) ? 25f : 50f;
			
			/*
			 * Return the clouds to ORIGINAL position and move them slowly to the ending position. If it's the first run,
			 * start at the middle so they don't sit still at beginning and start a second set of clouds
			 */
			Vector3 passStart = (firstRun) ? firstTimeStart : startPos;
			if (firstRun) {
				// Starts the second set at once so the left half of the sky is not empty while the
				// first set begins mid-screen.
				StartCoroutine(SecondSet());
			}
			//Move the clouds
			while (t < TIME_ALLOWED) {
				//Calculate the percent we've moved for this frame
				t += Time.deltaTime / TIME_ALLOWED / duration;
				//Move the clouds through lerp
				cloudHolder.transform.localPosition = Vector3.Lerp(passStart, endPos, t);
				
				//When we are halfway through moving the clouds, spawn a new set of clouds to move right behind them
				if(t >= TIME_ALLOWED/2 && !secondCloudsMoving) {
					StartCoroutine(SecondSet());
				}
				yield return new WaitForEndOfFrame();
			}
			// Cleared after the first pass, so later passes start at startPos and take the full 50
			// seconds.
			firstRun = false;
		}
	}
	
	/// <summary>
	/// Moves cloudHolder2 across the full path once, in 50 seconds. The flag is held for the whole
	/// pass.
	/// </summary>
	IEnumerator SecondSet() {
		secondCloudsMoving = true;
		//Total time allowed over the course of the movement
		float TIME_ALLOWED = 1f;
		//Current percent that we've moved
		float t = 0f;
		//How long to wait before the cloud moves again. default is 50 for a SLOW time
		float duration = 50f;
		//Move the clouds
		while (t < TIME_ALLOWED) {
			//Calculate the percent we've moved for this frame
			t += Time.deltaTime / TIME_ALLOWED / duration;
			//Move the clouds through lerp
			cloudHolder2.transform.localPosition = Vector3.Lerp(startPos, endPos, t);
			
			yield return new WaitForEndOfFrame();
		}
		secondCloudsMoving = false;
	}
	#endregion
	
	private void Update() {
	}
}
