/*
 * After a six-second delay, saves 30 screenshots as numbered PNGs in a folder under the data path,
 * one per frame, with each capture step starting the next.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



public class RecordScreen : MonoBehaviour
{
    int count;
    string path;
    Texture2D tex;



    // Start is called before the first frame update
    void Start()
    {
        path = Application.dataPath + "/Lava";
        StartCoroutine(waitit());
    }

    IEnumerator waitit()
    {
        yield return new WaitForSeconds(6);

        StartCoroutine(write_out());
    }

    IEnumerator write_out()
    {
        // Waits until the frame has finished rendering, so each frame gets one capture.
        yield return new WaitForEndOfFrame();

        if (count < 30)
        {
            // Files run from lava__0.png to lava__29.png.
            string s = path + "/lava__" + count.ToString() + ".png";
            ScreenCapture.CaptureScreenshot(s);
            count++;

            print("saved " + s);
            StartCoroutine(write_out());
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
