/*
 * Holds two static AppC values: an initialization flag and a group id.
 */
using System.Runtime.Serialization.Formatters.Binary;

//AppC用 変数群
public static class AppCStatic 
{
    public static bool ITEMSTORE_INITIALIZE_FLG;
    public static string GROUP_ID = "LC_GR";
 }
