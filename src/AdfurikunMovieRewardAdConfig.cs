using UnityEngine;

///==============================================================================
///
/// 特定の広告プロバイダの設定を簡単に定義するためのクラスです。
///
///==============================================================================
[System.Serializable]
public class AdfurikunMovieRewardAdConfig
{
    ///リワード広告用App ID, iPhone用設定
    public string iPhoneAppID;
    ///リワード広告用App ID, Android用設定
    public string androidAppID;
}
