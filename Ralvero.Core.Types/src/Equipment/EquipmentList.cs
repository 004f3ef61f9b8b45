/*
 * Keeps a sortable binding list of EquipmentEx items that pass a filter fixed at construction. The
 * filter covers the enabled/disabled flags, excluded states and types, and an optional IP list.
 * Insert, update and delete keep the list consistent with that filter. Each change raises
 * OnListChanged with the affected index and change type, and Clear raises Reset with index -1.
 */
using Ralvero.Core.Syst;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.Core.Types.Equipment
{
  public class EquipmentList
  {
    public SortableBindingList<EquipmentEx> eqtList;
    private bool _enabled;
    private bool _disabled;
    private List<EqtState> _eqtStateToExclude;
    private List<EqtType> _eqtTypeToExclude;
    private List<string> _eqtIpList;

    public delegate void OnListChangedEventHandler(int index, System.ComponentModel.ListChangedType changeType);
    public OnListChangedEventHandler OnListChanged;

    public EquipmentList(bool enabled, bool disabled, List<EqtState> eqtStateToExclude, List<EqtType> eqtTypeToExclude, List<string> eqtIpList = null)
    {
        _enabled = enabled;
        _disabled = disabled;
        _eqtStateToExclude = eqtStateToExclude;
        _eqtTypeToExclude = eqtTypeToExclude;
        _eqtIpList = eqtIpList;

        eqtList = new SortableBindingList<EquipmentEx>();
    }

    public void Clear()
    { 
        eqtList.Clear();
        if(OnListChanged != null)
            OnListChanged(-1, System.ComponentModel.ListChangedType.Reset);
    }

    public List<EquipmentEx> ToList()
    {
        List<EquipmentEx> list = new List<EquipmentEx>();

        foreach(EquipmentEx eqt in eqtList)
        {
            list.Add(eqt);
        }

        return list;
    }

    /// <summary>
    /// Passes only when the item's enabled flag is accepted, its state and type are not excluded,
    /// and the IP list is null, empty or holds the item's address ip exactly. With both flags true
    /// every item is accepted, and with both false none is.
    /// </summary>
    private bool MustBeInList(bool enabled, EqtState eqtState, EqtType eqtType, EqtAddress eqtAddress)
    {
        if ( (_enabled && enabled) || (_disabled && !enabled))
        {
            if (_eqtStateToExclude == null || (_eqtStateToExclude != null && !_eqtStateToExclude.Contains(eqtState)))
            {
                if(_eqtTypeToExclude == null || ( _eqtTypeToExclude != null && !_eqtTypeToExclude.Contains(eqtType)))
                {
                    if (_eqtIpList == null || (_eqtIpList != null && _eqtIpList.Count == 0) || (_eqtIpList != null && _eqtIpList.Any(e => e == eqtAddress.ip)))
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    public void InsertEquipment(EquipmentEx eToInsert)
    {
        if (eToInsert != null && MustBeInList(eToInsert.Enabled, eToInsert.State, eToInsert.Type, eToInsert.Address))
        {
            eqtList.Add(eToInsert);
            if (OnListChanged != null)
            {
                OnListChanged(eqtList.Count - 1, System.ComponentModel.ListChangedType.ItemAdded);
            }
        }
    }

    /// <summary>
    /// An item that now fails the filter is removed, and one that passes is updated in place or
    /// appended if absent. Example: a listed item whose state becomes excluded gets ok false and
    /// inList true, so it is deleted.
    /// </summary>
    public void UpdateEquipment(EquipmentEx eToUpdate)
    {
      bool ok = MustBeInList(eToUpdate.Enabled, eToUpdate.State,
                                 eToUpdate.Type, eToUpdate.Address);
      bool inList = false;

      for (int i = 0; i < eqtList.Count; ++i)
      {
        if (eqtList[i].Id == eToUpdate.Id)
        {
          if (ok)
          {
            eqtList[i].Set(eToUpdate);
            if (OnListChanged != null)
            {
                OnListChanged(i, System.ComponentModel.ListChangedType.ItemChanged);
            }
          }

          inList = true;
        }
      }

      if (ok && !inList)
      {
        InsertEquipment(eToUpdate);
      }

      if (!ok && inList)
      {
        DeleteEquipment(eToUpdate.Id);
      }
    }

    /// <summary>
    /// Removes every entry with this id. i only advances when nothing is removed, because RemoveAt
    /// shifts later items down, and the event reports the index the removed item held.
    /// </summary>
    public void DeleteEquipment(int id)
    {
      int i = 0;
      while (i < eqtList.Count)
      {
        if (eqtList[i].Id == id)
        {
          eqtList.RemoveAt(i);
          if (OnListChanged != null)
          {
            OnListChanged(i, System.ComponentModel.ListChangedType.ItemDeleted);
          }
        }
        else
        {
          ++i;
        }
      }
    }
  }
}
