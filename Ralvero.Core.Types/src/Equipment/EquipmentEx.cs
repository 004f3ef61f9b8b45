namespace Ralvero.Core.Types.Equipment
{
  /// <summary>
  /// One equipment row as shown in equipment lists: identity, address, kind and current state,
  /// with the last information received from it.
  /// </summary>
  public class EquipmentEx
  {
    public int Id { get; set; } = -1;
    public bool Enabled { get; set; }
    public EqtType Type { get; set; } = EqtType.UNKNOWN();
    public EqtModel Model { get; set; }
    public EqtState State { get; set; } = EqtState.NORESPONSE();
    public EqtAddress Address { get; set; }
    public EqtInfoState InfoState { get; set; }

    /// <summary>
    /// Copies every field of eqt into this row, keeping the row object itself.
    /// </summary>
    public void Set(EquipmentEx eqt)
    {
      Id = eqt.Id;
      Enabled = eqt.Enabled;
      Type = eqt.Type;
      Model = eqt.Model;
      State = eqt.State;
      Address = eqt.Address;
      InfoState = eqt.InfoState;
    }

    /// <summary>
    /// Null when no information has been received.
    /// </summary>
    public EqtInfoState.InfoGeneric GetInfoGeneric()
    {
      return InfoState != null ? InfoState.eqtInfoGeneric : null;
    }
  }
}
