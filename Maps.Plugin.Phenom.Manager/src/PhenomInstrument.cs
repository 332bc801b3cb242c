/*
 * A serializable record of one Phenom instrument: its address, its ID, and optionally a user and
 * an encrypted password. Two records are equal when their IP strings match. Equals(object) also
 * accepts a PhenomIdentifier and matches it by IP, so discovered instruments can be compared
 * directly against stored records.
 */
using System;
using System.Runtime.Serialization;

namespace Maps.Plugin.Phenom.Manager
{
  /// <summary>
  /// IsReference keeps object identity when serializing, so the same instrument referenced from
  /// several places is written once and shared again on read.
  /// </summary>
  [DataContract(IsReference = true)]
  public sealed class PhenomInstrument : SerializablePropertiesBase, IEquatable<PhenomInstrument>
  {

    [DataMember]
    public string InstrumentID { get => this.Get<string>(); set => this.Set(value); }
    [DataMember]
    public string IP { get => this.Get<string>(); set => this.Set(value); }
    [DataMember]
    public string User { get => this.Get<string>(); set => this.Set(value); }
    /// <summary>
    /// EmitDefaultValue = false leaves a null password out of the serialized data entirely.
    /// </summary>
    [DataMember(EmitDefaultValue = false)]
    public byte[] PassWordEncrypted { get => this.Get<byte[]>(); set => this.Set(value); }

    public PhenomInstrument(string address, string instrumentID, string user = null, byte[] password = default)
    {
      this.IP = address;
      this.InstrumentID = instrumentID;
      this.User = user;
      this.PassWordEncrypted = password;
    }

    /// <summary>
    /// With ID "XL" and IP "host1" this returns "XL (host1)". With no ID it returns just the IP, or
    /// "" when the IP is null.
    /// </summary>
    public override string ToString()
    {
      if (!String.IsNullOrEmpty(this.InstrumentID))
        return this.InstrumentID + " (" + this.IP + ")";
      return this.IP ?? "";
    }

    #region -----  Value identity (equality) -----
    public override int GetHashCode()
    {
      return HashCode.Combine(IP.GetHashCode(), InstrumentID.GetHashCode());
    }

    /// <summary>
    /// The PhenomIdentifier branch lets a list of stored instruments be searched with a discovered
    /// identifier; IP is the only field compared.
    /// </summary>
    public override bool Equals(object obj)
    {
      var phenomInstrument = obj as PhenomInstrument;
      if (phenomInstrument != null)
        return Equals(phenomInstrument);
      if (obj is PhenomWorld.Net.PhenomIdentifier phenomIdentifier)
        return this.IP == phenomIdentifier.Ip;
      return false;
    }

    public bool Equals(PhenomInstrument other) => this.IP == other?.IP;
    /// <summary>
    /// Two nulls compare equal and one null compares unequal; otherwise the IP-based Equals
    /// decides.
    /// </summary>
    public static bool operator ==(PhenomInstrument left, PhenomInstrument right)
    {
      if (left is null || right is null)
        return left is null && right is null;
      return left.Equals(right);
    }
    public static bool operator !=(PhenomInstrument left, PhenomInstrument right) => !(left == right);
    #endregion -----  Value identity (equality)  -----
  }
}
