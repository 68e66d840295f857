using UnityEngine;

/// <summary>
/// Stops and restarts the scene's scrolling layers, the bodies that ScrollingScript,
/// IslandScrolling and MountainScrolling set moving.
/// </summary>
public class SpeedMultiplier : MonoBehaviour
{
    public Rigidbody2D[] ScrollingLayers;
    Vector2[] layerSpeeds;

    /// <summary>
    /// Each moving layer's speed is kept before it stops, so stopping twice does not lose it.
    /// </summary>
    public void StopAllScrolling()
    {
        if (layerSpeeds == null)
        {
            layerSpeeds = new Vector2[ScrollingLayers.Length];
        }
        for (int i = 0; i < ScrollingLayers.Length; i++)
        {
            if (ScrollingLayers[i].velocity.x != 0f)
            {
                layerSpeeds[i] = ScrollingLayers[i].velocity;
            }
            ScrollingLayers[i].velocity = Vector2.zero;
        }
    }

    public void ResumeAllScrolling()
    {
        if (layerSpeeds == null)
        {
            return;
        }
        for (int i = 0; i < ScrollingLayers.Length; i++)
        {
            ScrollingLayers[i].velocity = layerSpeeds[i];
        }
    }
}
