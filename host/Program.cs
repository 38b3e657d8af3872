// The start: does the Unity player's part with the "Continue" scene. It makes the scene's
// script-bearing objects, gives the prefab placeholders their scripts, places PLAYERGROUP and
// MOB_GROUP apart, runs the engine stand-in's frame loop and reads one typed command a line (see README).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class GameHost
{
    static readonly Assembly GameCode = typeof(ContinueObject).Assembly;

    // Objects of the scene and the scripts they carry, as the scene file would hold them.
    static readonly (string path, Type[] scripts)[] Scene =
    {
        ("ContinueOBJ", new[] { typeof(TimeManageScript), typeof(ContinueObject), typeof(SET_INVENTRY_SCRIPT),
            typeof(SET_PARAMETER_SCRIPT), typeof(SET_TRADE_SCRIPT), typeof(SET_KYOUKA_RENSEI_SCRIPT) }),
        ("TITLE", new[] { typeof(LoadingTitleScript) }),
        ("GameSetup", new[] { typeof(GameSetupScript) }),
        ("AppCCallBackOBJ", new[] { typeof(AppCCallBackOBJScript), typeof(AppCSetup) }),
        ("AdfurikunMovieRewardUtility", new[] { typeof(Adfurikun) }),
        ("GAMELOOPS", new[] { typeof(TimeManager), typeof(TimeSave), typeof(PLSAVE_UPDATE), typeof(TextFixScript),
            typeof(ExpFixedText), typeof(ExpUpFixedScript), typeof(FieldTextFixedScript), typeof(AUTOHEAL_SCRIPT),
            typeof(HEAL_MANAGE), typeof(PoisonStanScript), typeof(DeadLoop), typeof(WaitScript),
            typeof(SkillShortCutUpdateScript), typeof(MovieIconScript), typeof(RankingAutoScript),
            typeof(OssanLOOP), typeof(R_KAKUNINScript) }),
        ("AUTORANK", new[] { typeof(AutoRank) }),
        ("REVIEWLOOP", new[] { typeof(ReviewScriptLoop) }),
        ("USEBTN", new[] { typeof(ItemUseScript) }),
        ("ALLSELLBTN", new[] { typeof(AllSellBtnScript) }),
        ("KYOUKABTN", new[] { typeof(EQ_KYOUKA_SCRIPT) }),
        ("PLAYERGROUP", new[] { typeof(PLayerScript) }),
        ("MOBGROUP", new[] { typeof(MOB_INSTANTIATE) }),
    };

    static readonly Type[] Rise = { typeof(MoveTextScript) }, Effect = { typeof(EffectDeleteScript) }, Popup = { typeof(DamageDelete) };

    // Prefabs and the scripts they carry, as the prefab files would hold them ("MOB/": every monster).
    static readonly (string path, Type[] scripts)[] Prefabs =
    {
        ("MOB/", new[] { typeof(MobMainScript) }),
        ("CHEST", new[] { typeof(ChestDeleteScript) }),
        ("DamageText", Popup), ("HealText", Popup),
        ("LABELWND", new[] { typeof(LabelWindowDelete) }),
        ("TTextAnim", new[] { typeof(TTextAnimScript) }),
        ("OBIOBJ", new[] { typeof(TextDestroyScript) }),
        ("GoldAnim", Rise), ("EXPANIM", Rise), ("GOLDANIMS", Rise), ("MATOBJ", Rise), ("ReturnText", Rise),
        ("LvUpTextAnimOBJ", Rise), ("PUpTextAnimOBJ", Rise), ("RUpTextAnimOBJ", Rise), ("EQ_UPTextAnimOBJ", Rise), ("EQ_FailTextAnimOBJ", Rise),
        ("NATKEFFECT", Effect), ("A_E_1", Effect), ("A_E_2", Effect), ("A_E_3", Effect), ("A_E_4", Effect), ("A_E_5", Effect),
        ("A_E_6", Effect), ("A_E_7", Effect), ("POPEFFECT", Effect), ("kEEFECT", Effect), ("rEEFECT", Effect), ("HaneEffect", Effect),
        ("KDANIMOBJ", Effect),
        ("A_ATKCOL", new[] { typeof(ColliderDel) }),
    };

    /// <summary>A fresh start of the game: empty scene, the boot object that loads "Continue".</summary>
    public static void Start(int seed)
    {
        EngineLoop.Reset(seed);
        EngineLoop.SceneLoader = LoadScene;
        EngineLoop.PrefabLoader = (path, prefab) =>
        {
            foreach (var (_, scripts) in Prefabs.Where(p => p.path == path || p.path.EndsWith("/") && path.StartsWith(p.path)))
                foreach (var s in scripts) Add(prefab, s);
        };
        Add(GameObject.Find("LoadingOBJ"), typeof(LoadingOBJ));
        EngineLoop.Step(0.1f);
    }

    static void LoadScene(string name)
    {
        // The item icons of the scene: one blank icon per item of the game's table.
        GSD.ITEMDIC = new System.Collections.Generic.Dictionary<string, ITEM_C>();
        GSD.ITEMSET();
        foreach (var id in GSD.ITEMDIC.Keys) GameObject.Find("ITEMICONALL/IC" + id);
        for (int i = 1; i <= 4; i++) GameObject.Find("PETGROUP/PET_" + i);
        GameObject.Find("EQDETAILWND/eg_itemname"); // the detail window's labels sit in the window
        GameObject.Find("PLAYERGROUP").transform.position = new Vector2(-1.5f, -1f);
        GameObject.Find("MOBGROUP").transform.position = new Vector2(1.5f, -1f);
        foreach (var (path, scripts) in Scene)
            foreach (var s in scripts) Add(GameObject.Find(path), s);
        // The ad SDK's settings: a watched video is reported to ContinueObject.RHOUSYU.
        var ad = GameObject.Find("AdfurikunMovieRewardUtility").GetComponent<Adfurikun>();
        (ad.finishTarget, ad.finishMethod) = (GameObject.Find("ContinueOBJ"), "RHOUSYU");
    }

    static Component Add(GameObject go, Type script) =>
        (Component)typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(script).Invoke(go, null);

    /// <summary>Carries out one typed command; false once the game has ended.</summary>
    public static bool Command(string line)
    {
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        try
        {
            switch (words[0])
            {
                case "wait":
                    EngineLoop.Step(float.Parse(words[1]));
                    break;
                case "set": // set PATH Type.member=value
                case "tap": // tap PATH Script.Method [member=value ...] [arg]
                    var target = words[2].Split('.', 2);
                    var comp = Add(GameObject.Find(words[1]), FindType(target[0]));
                    var rest = words.Skip(3).ToList();
                    if (words[0] == "set") rest = new() { line.Substring(line.IndexOf(target[1])) }; // the value may hold spaces
                    foreach (var w in rest.Where(w => w.Contains('='))) SetMember(comp, w);
                    if (words[0] == "tap")
                    {
                        var m = comp.GetType().GetMethod(target[1], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                        var arg = rest.LastOrDefault(w => !w.Contains('='));
                        var ps = m.GetParameters();
                        m.Invoke(comp, BindingFlags.DoNotWrapExceptions, null,
                            ps.Length == 0 ? null : new[] { Convert(arg, ps[0].ParameterType) }, null);
                    }
                    EngineLoop.Step(1f / 30);
                    break;
                case "look": // look PATH: what the player sees there (the objects on it, e.g. chests)
                    foreach (Transform t in GameObject.Find(words[1]).transform) Console.WriteLine("[" + words[1] + "] " + t.name);
                    break;
                case "quit":
                    return false;
                default:
                    Console.WriteLine("commands: wait SECONDS | set PATH Type.member=value | tap PATH Script.Method [member=value ...] [arg] | look PATH | quit");
                    break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("[error] " + e.GetType().Name + ": " + e.Message);
        }
        return !EngineLoop.QuitRequested;
    }

    static Type FindType(string name) =>
        GameCode.GetType(name) ?? typeof(GameObject).Assembly.GetTypes().First(t => t.Name == name);

    static void SetMember(object target, string assignment)
    {
        var kv = assignment.Split('=', 2);
        var type = target.GetType();
        const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        var f = type.GetField(kv[0], all);
        if (f != null) f.SetValue(target, Convert(kv[1], f.FieldType));
        else { var p = type.GetProperty(kv[0], all); p.SetValue(target, Convert(kv[1], p.PropertyType)); }
    }

    // A typed word as the inspector would set it: numbers or text.
    static object Convert(string value, Type type)
    {
        if (type == typeof(string)) return value ?? "";
        return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
    }

    public static int Main(string[] args)
    {
        Start(args.Length > 0 ? int.Parse(args[0]) : Environment.TickCount);
        string line;
        while ((line = Console.ReadLine()) != null)
            if (!Command(line)) break;
        return 0;
    }
}
