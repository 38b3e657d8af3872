// Stand-in for the Adfurikun reward-video ad SDK (the component on the scene's
// AdfurikunMovieRewardUtility object). No video is shown: playMovieReward reports at once that
// the video was watched to the end, to the listeners that the game set on onFinishPlaying.
using System;
using UnityEngine;

public sealed class Adfurikun : MonoBehaviour
{
    public event Action onFinishPlaying;

    public void playMovieReward()
    {
        Console.WriteLine("[Adfurikun] reward video watched to the end");
        onFinishPlaying?.Invoke();
    }
}
