using UnityEngine;


[System.Serializable]
public class FPS : MonoBehaviour {
	public option PerSecond = option.PerSecond;
	private int fps, fpsCount;
	private float sec;
	public float duration = 0.1f;
	private float lastTime;
	/// <summary>
	/// Screen.width is read when the component wakes, so later resolution changes do not move
	/// the label.
	/// </summary>
	public int width, height = 110;

	public void Awake () {
		width = Screen.width - 400;
	}

	public void Update () {
		// Counts frames that end within each one-second window.
		if (PerSecond == option.PerSecond) {
			sec += Time.deltaTime;
		    if (sec >= 1) {
		        sec = 0;
		        fps = fpsCount;
		        fpsCount = 0;
		    }
		    fpsCount++;
	   	}
	   	else if (lastTime >= duration) {
	    	fpsCount = 0; sec = 0;
			// Loops on the same deltaTime until it reaches one second, so this gives about
			// 1/deltaTime, e.g. 0.02 gives 50; a zero deltaTime (paused) gives 0.
			while (sec < 1 && Time.deltaTime > 0) {
		        sec += Time.deltaTime;
		        fpsCount++;
		   	}
		   	fps = fpsCount;
		   	lastTime = 0;
		}
		else {
			lastTime += Time.deltaTime;
		}
	}

	public void OnGUI() {
   		GUI.Label(new Rect(width, height, 100, 100), "fps: " + fps);
 	}
}
