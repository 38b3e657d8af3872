// Stand-in for the AppC ad SDK: the install's inquiry key, made once and kept in PlayerPrefs
// as the SDK keeps it on the device.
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
