// Stand-in for the Anti-Cheat Toolkit plug-in (CodeStage.AntiCheat.ObscuredTypes): ObscuredInt,
// ObscuredLong, ObscuredFloat and ObscuredBool keep their value XOR-ed with a random key of their
// own, so it is never in memory as is, and convert to and from the plain type.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    /// <summary>
    /// No tamper check is made in this stub; the plug-in's types can report a changed value to its
    /// ObscuredCheatingDetector.
    /// </summary>
    public struct ObscuredInt
    {
        readonly int key, hidden;
        ObscuredInt(int value) { key = Random.Shared.Next(); hidden = value ^ key; }
        int Value => hidden ^ key;
        public static implicit operator ObscuredInt(int value) => new ObscuredInt(value);
        public static implicit operator int(ObscuredInt o) => o.Value;
        public override string ToString() => Value.ToString();
    }

    public struct ObscuredLong
    {
        readonly long key, hidden;
        ObscuredLong(long value) { key = Random.Shared.NextInt64(); hidden = value ^ key; }
        long Value => hidden ^ key;
        public static implicit operator ObscuredLong(long value) => new ObscuredLong(value);
        public static implicit operator long(ObscuredLong o) => o.Value;
        public override string ToString() => Value.ToString();
        public string ToString(string format) => Value.ToString(format);
    }

    public struct ObscuredFloat
    {
        readonly int key, hidden;
        ObscuredFloat(float value) { key = Random.Shared.Next(); hidden = BitConverter.SingleToInt32Bits(value) ^ key; }
        float Value => BitConverter.Int32BitsToSingle(hidden ^ key);
        public static implicit operator ObscuredFloat(float value) => new ObscuredFloat(value);
        public static implicit operator float(ObscuredFloat o) => o.Value;
        public override string ToString() => Value.ToString();
        public string ToString(string format) => Value.ToString(format);
    }

    public struct ObscuredBool
    {
        readonly byte key, hidden;
        ObscuredBool(bool value) { key = (byte)Random.Shared.Next(1, 256); hidden = (byte)((value ? 1 : 0) ^ key); }
        bool Value => (hidden ^ key) != 0;
        public static implicit operator ObscuredBool(bool value) => new ObscuredBool(value);
        public static implicit operator bool(ObscuredBool o) => o.Value;
        public override string ToString() => Value.ToString();
    }
}
