/*
 * Handles the same computer-part JSON four ways with Newtonsoft.Json. It reads test.json once as a
 * JObject tree and once by deserializing to DriveDefinition. It then writes new-test.json token by
 * token with a JsonTextWriter, and new-test2.json by serializing a filled DriveDefinition. Main
 * runs them in that order, the reads need test.json in the shared folder, and neither read opens
 * the files the writes produce.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Text;

using ASNA.VisualRPG.Runtime;
using Common = ASNA.VisualRPG.Runtime.Common;
namespace ReadWriteJson
{
  public class Program
  {
    [STAThread]
    public static void Main(string[] args)
    {
      WorkWithJson workWithJson = new WorkWithJson();
       workWithJson.ReadJsonWithJObject();
       workWithJson.ReadJsonWithDeserialization();
       workWithJson.WriteWithWriter();

       workWithJson.WriteWithSerialization();

      Console.WriteLine("Press any key to continue...");
      Console.ReadKey();

    }

  }
  

  public class WorkWithJson
  {
    /// <summary>
    /// Every file name is appended straight onto this folder, so it must end with a separator.
    /// </summary>
    const string TEST_JSON_PATH = @"c:\users\exampleuser\documents\";
    #region Methods

    #region Method ReadJsonWithJObject
    public void ReadJsonWithJObject()
    {
      //将文件读为文本字符串
      string jsonString = File.ReadAllText(TEST_JSON_PATH + "test.json");
      JObject jObject = JObject.Parse(jsonString);

      // Indexing a missing key returns null, so this throws if the file has no CPU.
      string s =  jObject["CPU"].ToString();
      int i = Convert.ToInt32( jObject["Cores"]);


      // The as cast gives null when Drives is absent or not an array, and array[0] then throws; an
      // empty array throws there too.
      JArray array = jObject["Drives"] as JArray;
      s = array[0].ToString();
      for (int x = 0; x <= array.Count - 1; x++)
      {
        Console.WriteLine(array[x].ToString());
      }

      // Chained indexing walks into the nested Manufacturer object. ZipCode converts whether the
      // file holds a number or a numeric string.
      string st = jObject["Manufacturer"]["Street"].ToString();
      int iZip = Convert.ToInt32(jObject["Manufacturer"]["ZipCode"]);

    }
    #endregion Method

    #region Method ReadJsonWithDeserialization

    public void ReadJsonWithDeserialization()
    {
      string jsonString = File.ReadAllText(TEST_JSON_PATH + "test.json");
      var  driveDefinition= JsonConvert.DeserializeObject<DriveDefinition>(jsonString);
    }
    #endregion Method
    #region Method WriteWithWriter

    public void WriteWithWriter()
    {
      StringBuilder sb = new StringBuilder();
      var strWriter = new StringWriter(sb);

      // Leaving the using block disposes the writer and flushes it into sb, so sb is read only
      // afterwards. Each start call needs its matching end call, and each value must follow its
      // property name.
      using (JsonWriter sw = new JsonTextWriter(strWriter))
      {
        sw.Formatting = Formatting.Indented;
        sw.WriteStartObject();
        sw.WritePropertyName("CPU");
        sw.WriteValue("Intel");
        sw.WritePropertyName("Cores");
        sw.WriteValue(8);

        sw.WritePropertyName("Drives");
        sw.WriteStartArray();
        sw.WriteValue("DVD read/writer");
        sw.WriteValue("1TB Sata 7200");
        sw.WriteValue("250GB SSD");

        sw.WriteEndArray();

        sw.WritePropertyName("Manufacturer");
        sw.WriteStartObject();
        sw.WritePropertyName("Name");
        sw.WriteValue("Bob's Drives");
        sw.WritePropertyName("Street");
        sw.WriteValue("331 Jefferson");
        sw.WritePropertyName("City");
        sw.WriteValue("Gas City");
        sw.WritePropertyName("State");
        sw.WriteValue("IN");
        sw.WritePropertyName("ZipCode");
        sw.WriteValue(78216);
        sw.WriteEndObject();
        sw.WriteEndObject();
      }

      Console.WriteLine("New Json:");
      Console.WriteLine(sb.ToString());
      File.WriteAllText(TEST_JSON_PATH + "new-test.json",sb.ToString());

    }
    #endregion Method
    #region Method WriteWithSerialization

    public void WriteWithSerialization()
    {
      DriveDefinition driveDefinition = new DriveDefinition();
      driveDefinition.CPU = "Intel";
      driveDefinition.Cores = 8;
      driveDefinition.Drives = new string[3] { "DVD read/writer", "1TB Sata 7200", "250GB SSD" };
      driveDefinition.Manufacturer.Name = "Bob's Drives";
      driveDefinition.Manufacturer.Street = "331 Jefferson";
      driveDefinition.Manufacturer.City = "Gas City";
      driveDefinition.Manufacturer.State = "IN";
      // ZipCode is a string property, so the number passes through the runtime's FixedDecimal
      // conversion first.
      driveDefinition.Manufacturer.ZipCode = FixedDecimal.ConvertToString(78216, 5, 0, false);
      string json = JsonConvert.SerializeObject(driveDefinition, Newtonsoft.Json.Formatting.Indented);

      File.WriteAllText(TEST_JSON_PATH + "new-test2.json", json);
    }
    #endregion Method
    #endregion Methods
  }
}
