// Stand-in for the Adfurikun reward-video ad SDK (the component on the scene's
// AdfurikunMovieRewardUtility object). No video is shown: playMovieReward reports at once that
// the video was watched to the end, calling the method that the component's settings name on the
// scripts of the object they name, as the SDK's message would.
using System;
using UnityEngine;

public sealed class Adfurikun : MonoBehaviour
{
    /// <summary>The component's settings in the scene: the object told of a finished video, and its method.</summary>
    public GameObject finishTarget;
    public string finishMethod;

    public void playMovieReward()
    {
        Console.WriteLine("[Adfurikun] reward video watched to the end");
        finishTarget.SendMessage(finishMethod);
    }
}
