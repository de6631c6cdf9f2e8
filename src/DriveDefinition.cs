/*
 * Holds one computer-part record as plain get/set properties: a CPU name, a core count, an array
 * of drive descriptions and a nested manufacturer record. WorkWithJson fills it by deserializing
 * JSON and writes it out by serializing, matching JSON keys to these property names.
 */
using System;
using ASNA.VisualRPG.Runtime;
using Common = ASNA.VisualRPG.Runtime.Common;
namespace ReadWriteJson
{
  public class DriveDefinition
  {
    #region MemberVariables

    private string _CPU;
    private int _Cores;
    private string[] _Drives;
    private PartManufacturer _Manufacturer;

    #endregion MemberVariables

    #region Properties


    #region Property CPU
    public string CPU
    {
      get
      {
        return _CPU;
      }
      set
      {
        _CPU = value;
      }
    }
    #endregion Property

    #region Property Cores
    public int Cores
    {
      get
      {
        return _Cores;
      }
      set
      {
        _Cores = value;
      }
    }
    #endregion Property

    #region Property Drives
    public string[] Drives
    {
      get
      {
        return _Drives;
      }
      set
      {
        _Drives = value;
      }
    }
    #endregion Property

    #region Property Manufacturer
    public PartManufacturer Manufacturer
    {
      get
      {
        return _Manufacturer;
      }
      set
      {
        _Manufacturer = value;
      }
    }
    #endregion Property


    #endregion Properties

    #region Construction

    /// <summary>
    /// Creates the nested manufacturer up front so callers can assign its fields at once, as
    /// WriteWithSerialization does. Drives is left null until assigned.
    /// </summary>
    public DriveDefinition()
    {
      Manufacturer = new PartManufacturer();
    }

    #endregion Construction
  }
}
