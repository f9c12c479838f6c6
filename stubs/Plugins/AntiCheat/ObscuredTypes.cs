// Stand-in for the anti-cheat plug-in's obscured types: each holds its plain value (no encryption).
using System;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    // Comparisons, arithmetic and switch work through the one implicit conversion to the plain type.
    [Serializable]
    public struct ObscuredInt : IFormattable, IEquatable<ObscuredInt>
    {
        /// <summary>
        /// Unlike the plug-in, a change made to this value in memory is never detected, and no
        /// cheating detector is told of it.
        /// </summary>
        private int value;

        public ObscuredInt(int value) { this.value = value; }

        public static implicit operator ObscuredInt(int v) { return new ObscuredInt(v); }
        public static implicit operator int(ObscuredInt o) { return o.value; }
        public static ObscuredInt operator ++(ObscuredInt o) { return o.value + 1; }
        public static ObscuredInt operator --(ObscuredInt o) { return o.value - 1; }

        public bool Equals(ObscuredInt other) { return value == other.value; }
        public override bool Equals(object obj) { return obj is ObscuredInt o ? value == o.value : obj is int i && value == i; }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override string ToString() { return value.ToString(); }
        public string ToString(string format) { return value.ToString(format); }
        public string ToString(IFormatProvider provider) { return value.ToString(provider); }
        public string ToString(string format, IFormatProvider provider) { return value.ToString(format, provider); }
    }

    [Serializable]
    public struct ObscuredFloat : IFormattable, IEquatable<ObscuredFloat>
    {
        private float value;

        public ObscuredFloat(float value) { this.value = value; }

        public static implicit operator ObscuredFloat(float v) { return new ObscuredFloat(v); }
        public static implicit operator float(ObscuredFloat o) { return o.value; }
        public static ObscuredFloat operator ++(ObscuredFloat o) { return o.value + 1f; }
        public static ObscuredFloat operator --(ObscuredFloat o) { return o.value - 1f; }

        public bool Equals(ObscuredFloat other) { return value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is ObscuredFloat o ? value.Equals(o.value) : obj is float f && value.Equals(f); }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override string ToString() { return value.ToString(); }
        public string ToString(string format) { return value.ToString(format); }
        public string ToString(IFormatProvider provider) { return value.ToString(provider); }
        public string ToString(string format, IFormatProvider provider) { return value.ToString(format, provider); }
    }

    [Serializable]
    public struct ObscuredBool : IEquatable<ObscuredBool>
    {
        private bool value;

        public ObscuredBool(bool value) { this.value = value; }

        public static implicit operator ObscuredBool(bool v) { return new ObscuredBool(v); }
        public static implicit operator bool(ObscuredBool o) { return o.value; }

        public bool Equals(ObscuredBool other) { return value == other.value; }
        public override bool Equals(object obj) { return obj is ObscuredBool o ? value == o.value : obj is bool b && value == b; }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override string ToString() { return value.ToString(); }
    }

    // A default (never assigned) ObscuredString reads as null, as an unset string field does.
    [Serializable]
    public struct ObscuredString : IEquatable<ObscuredString>
    {
        private string value;

        public ObscuredString(string value) { this.value = value; }

        public static implicit operator ObscuredString(string v) { return new ObscuredString(v); }
        public static implicit operator string(ObscuredString o) { return o.value; }

        public bool Equals(ObscuredString other) { return value == other.value; }
        public override bool Equals(object obj) { return obj is ObscuredString o ? value == o.value : obj is string s && value == s; }
        public override int GetHashCode() { return value == null ? 0 : value.GetHashCode(); }
        public override string ToString() { return value; }
    }

    [Serializable]
    public struct ObscuredVector3 : IEquatable<ObscuredVector3>
    {
        private Vector3 value;

        public ObscuredVector3(Vector3 value) { this.value = value; }

        public static implicit operator ObscuredVector3(Vector3 v) { return new ObscuredVector3(v); }
        public static implicit operator Vector3(ObscuredVector3 o) { return o.value; }
        public static Vector3 operator *(ObscuredVector3 o, float d) { return o.value * d; }

        public bool Equals(ObscuredVector3 other) { return value.Equals(other.value); }
        public override bool Equals(object obj) { return obj is ObscuredVector3 o ? value.Equals(o.value) : obj is Vector3 v && value.Equals(v); }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override string ToString() { return value.ToString(); }
    }
}
