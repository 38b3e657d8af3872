/*
 * Keeps running stat bonus totals as mutable static int fields, one per stat, plus a single float
 * base value. The class has no methods, so every read, sum and reset happens in the code that uses
 * it. Any script can change these totals at any time, so callers must agree on when they are
 * cleared and rebuilt. Without that agreement, values could carry over from a previous pass.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public static class ADD_EQ_C 
{

    public static int ADD_EQBASE_ATK;
    public static int ADD_EQBASE_DEF;
    public static int ADD_EQBASE_HIT;
    public static int ADD_EQBASE_AVOID;
    public static int ADD_EQBASE_DMG;
    public static int ADD_STR;
    public static int ADD_INT;
    public static int ADD_VIT;
    public static int ADD_DEX;
    public static int ADD_LUK;
    public static int ADD_HP;
    public static int ADD_TP;
    public static int ADD_HP_P;
    public static int ADD_TP_P;
    public static int ADD_ATK;
    public static int ADD_DEF;
    public static int ADD_HIT;
    public static int ADD_AVOID;
    public static int ADD_CRITICAL;
    public static int ADD_STAN;
    public static int ADD_DAMAGE;
    public static int ADD_DEF_P;
    public static int ADD_ATKCOUNT;
    public static int ADD_CRITICALDMG;
    public static int ADD_POTIONV;
    public static int ADD_HPAUTO;
    public static int ADD_TPAUTO;
    public static int ADD_SKILLBST;
    public static int ADD_SENRI;
    public static int ADD_MATHUNTER;
    public static int ADD_RAREDROP;
    public static int ADD_LEGEDROP;
    public static int ADD_LEGACYCOST;
    public static int ADD_EXP;
    public static int ADD_GOLD;
    public static int ADD_HP_ABS;
    public static int ADD_TP_ABS;
    public static int ADD_MAT_P;
    public static int ADD_TP_BONUS;
    /// <summary>
    /// This is the only float field and the only one with an initializer. It starts at 1.0, while
    /// every int field starts at 0.
    /// </summary>
    public static float BASE_ASPD = 1.0f;
    public static int ADD_ASPD;
    public static int ADD_COUNTER_P;
    public static int ADD_HP_AUTO_P;
    public static int ADD_TP_AUTO_P;
    public static int ADD_HP_AUTO_T;
    public static int ADD_TP_AUTO_T;
    public static int ADD_POISON_RES;
    public static int ADD_STAN_RES;
    /// <summary>
    /// These five ratio fields, along with ADD_CHEST_DROP, exist here but not in TEMP_ADD_S_C.
    /// </summary>
    public static int ADD_STR_RATIO;
    public static int ADD_INT_RATIO;
    public static int ADD_VIT_RATIO;
    public static int ADD_DEX_RATIO;
    public static int ADD_LUK_RATIO;
    public static int ADD_CHEST_DROP;

}
