/*
 * Shows frames per second, averaged over each real-time window of at least updateInterval seconds,
 * so timeScale has no effect on it.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPSDisplayScript : MonoBehaviour
{
    public float updateInterval = 0.5f;
    public Text textFPS;

    double lastInterval;
    int frames;
    float fps;

    void Start()
    {
        lastInterval = Time.realtimeSinceStartup;
        frames = 0;
    }

    void Update()
    {
        ++frames;
        float timeNow = Time.realtimeSinceStartup;

        if (timeNow > lastInterval + updateInterval)
        {
            // For example, 30 frames over 0.5 seconds shows "60.00".
            fps = (float)(frames / (timeNow - lastInterval));
            frames = 0;

            lastInterval = timeNow;

            textFPS.text = fps.ToString("f2") + string.Empty;
        }
    }
}
