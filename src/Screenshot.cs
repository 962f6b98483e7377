/*
 * Pressing P or O saves one PNG for every camera found in the scene. P uses the screen's size and
 * reads the current target without rendering. O renders each camera into a temporary 5000×2200
 * render texture and reads from that. Each image is encoded, written to a file named by timestamp
 * and counter, and its textures destroyed.
 */
using System;
using System.IO;
using UnityEngine;

[System.Serializable]
public class Screenshot : MonoBehaviour {
    public void Update() {
        if (Input.GetKeyDown("p") || Input.GetKeyDown("o")) {
            // If both keys go down in the same frame, the render-texture path is taken.
            bool useRenderTexture = Input.GetKeyDown("o");
            int resWidth = 5000;
            int resHeight = 2200;
            // if using screen.width instead of rendertexture
            if (!useRenderTexture) {
                resWidth = Screen.width;
                resHeight = Screen.height;
            }
            Camera[] cams = FindObjectsOfType(typeof(Camera)) as Camera[];
            int number = 1;
            UnityScript.Lang.Array tempCams = cams;
            for (int q = 0; q < tempCams.length; q++) {
            }
            cams = (Camera[])tempCams.ToBuiltin(typeof(Camera));

            foreach (Camera cam in cams) {
                RenderTexture rt = null;
                RenderTexture camTarget = cam.targetTexture;

                if (useRenderTexture) {
                    rt = new RenderTexture(resWidth, resHeight, 24, RenderTextureFormat.ARGB32);
                    cam.targetTexture = rt;
                    cam.Render(); // if rendertexture method
                }

                Texture2D screenShot = new Texture2D(resWidth, resHeight, TextureFormat.RGB24, false); // if Screen.width method

                if (useRenderTexture) RenderTexture.active = rt;

                // In P mode no camera renders here, so the pixels come from whatever target is
                // active at that moment.
                screenShot.ReadPixels(new Rect(0, 0, resWidth, resHeight), 0, 0, false); // if useScreenWidth method

                if (useRenderTexture) RenderTexture.active = null; // added to avoid errors
                cam.targetTexture = camTarget; // a camera that fed its own render texture goes on feeding it
                if (useRenderTexture) Destroy(rt);
                // get the png
                var bytes = screenShot.EncodeToPNG();

                // In the editor dataPath is the Assets folder, so files go to Assets/screenshots;
                // in a build they go to a screenshots folder beside the data folder.
                // File.WriteAllBytes does not create that folder.
                if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor) File.WriteAllBytes(Application.dataPath + "/screenshots/screen" + DateTime.Now.ToString("dd-MM-yyyy_HH-mm-ss") + " " + number + ".png", bytes);
                else File.WriteAllBytes(Application.dataPath + "/../screenshots/screen" + DateTime.Now.ToString("dd-MM-yyyy_HH-mm-ss") + " " + number + ".png", bytes);
                // Cameras saved in the same second share a timestamp, so this counter, starting at
                // 1, keeps their file names apart.
                number += 1;
                DestroyImmediate(screenShot);
            }
        }
    }
}
