/*
 * After PointGo2.hit is set, zooms the main camera in while giving its CameraFollow a random
 * Height, then loads scene tt.
 */
using System;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using SimpleJSON;

[Serializable]
public class touchToLevel : MonoBehaviour
{
    public void Start()
    {
        
    }

    public void Update()
    {
        if (PointGo2.hit)
        {
            if (Camera.main.orthographicSize > 0.5f)
            {
                Camera.main.GetComponent<CameraFollow>().Height = UnityEngine.Random.Range(0, 0.6f);
                Camera.main.orthographicSize = Camera.main.orthographicSize - 0.01f;
            }

            // The step is per frame, not per second, so going from size 5 to below 1 takes about
            // 400 frames.
            if (Camera.main.orthographicSize < 1)
                Application.LoadLevel("tt");
        }
    }
}
