// Stand-in for the AppC ad SDK: the install's inquiry key, made once and kept in PlayerPrefs
// as the SDK keeps it on the device, and the SDK's setup, which reports to the callback object
// of the scene (the component beside it) that setup has finished.
using System;
using UnityEngine;

public static class AppC
{
    const string Key = "AppC_InquiryKey";

    public static string GetInquiryKey()
    {
        if (PlayerPrefs.GetString(Key) == "")
        {
            PlayerPrefs.SetString(Key, Guid.NewGuid().ToString("N").Substring(0, 12).ToUpperInvariant());
            PlayerPrefs.Save();
        }
        return PlayerPrefs.GetString(Key);
    }
}

/// <summary>The SDK's component on the callback object: once started, it calls
/// FinishedSetupAppC(true) on that object's scripts, as the SDK's message would.</summary>
public sealed class AppCSetup : MonoBehaviour
{
    void Start()
    {
        gameObject.SendMessage("FinishedSetupAppC", true);
    }
}
