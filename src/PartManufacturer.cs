/*
 * Holds a manufacturer's name and mailing address as string properties, stored in
 * DriveDefinition.Manufacturer and appearing as the "Manufacturer" object in the JSON. Every field
 * starts null, and nothing checks or formats the values.
 */
using System;
using ASNA.VisualRPG.Runtime;
using Common = ASNA.VisualRPG.Runtime.Common;
namespace ReadWriteJson
{
  public class PartManufacturer
  {
    #region MemberVariables

    private string _Name;
    private string _Street;
    private string _City;
    private string _State;
    /// <summary>
    /// Kept as a string, so serialization writes the zip code as a JSON string, while the
    /// hand-written file in WriteWithWriter stores it as a JSON number.
    /// </summary>
    private string _ZipCode;

    #endregion MemberVariables

    #region Properties


    #region Property Name
    public string Name
    {
      get
      {
        return _Name;
      }
      set
      {
        _Name = value;
      }
    }
    #endregion Property

    #region Property Street
    public string Street
    {
      get
      {
        return _Street;
      }
      set
      {
        _Street = value;
      }
    }
    #endregion Property

    #region Property City
    public string City
    {
      get
      {
        return _City;
      }
      set
      {
        _City = value;
      }
    }
    #endregion Property

    #region Property State
    public string State
    {
      get
      {
        return _State;
      }
      set
      {
        _State = value;
      }
    }
    #endregion Property

    #region Property ZipCode
    public string ZipCode
    {
      get
      {
        return _ZipCode;
      }
      set
      {
        _ZipCode = value;
      }
    }
    #endregion Property


    #endregion Properties

    #region Construction

    public PartManufacturer()
    {
    }

    #endregion Construction
  }
}
