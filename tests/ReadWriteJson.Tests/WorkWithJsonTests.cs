/*
 * Tests a JSON reading and writing class against files on disk. Each test writes or reads files
 * named from PATH inside a fresh temporary folder, then checks the parsed result or the captured
 * console text. The constructor switches the current folder and console output, and Dispose
 * restores both before deleting the folder, so no test sees another's files or output.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ReadWriteJson;
using Xunit;

// Every test makes a temporary folder its current folder and swaps Console.Out, both of which the
// whole process shares, so the tests stay in this one class and run one at a time.
public class WorkWithJsonTests : IDisposable
{
  // Off Windows, TEST_JSON_PATH + a file name is one file name in the current folder.
  const string PATH = @"c:\users\exampleuser\documents\";
  /// <summary>
  /// The sample record. Its ZipCode is a JSON number, which the tests expect to come back as text
  /// through DriveDefinition and serialization.
  /// </summary>
  const string RECORD = @"{""CPU"": ""Intel"", ""Cores"": 8,
    ""Drives"": [""DVD read/writer"", ""1TB Sata 7200"", ""250GB SSD""],
    ""Manufacturer"": {""Name"": ""Bob's Drives"", ""Street"": ""331 Jefferson"", ""City"": ""Gas City"",
      ""State"": ""IN"", ""ZipCode"": 78216}}";

  /// <summary>
  /// Field initializers run before the constructor, so each test instance gets its own new folder
  /// and keeps the old folder and writer to restore.
  /// </summary>
  readonly string _folder = Directory.CreateTempSubdirectory().FullName;
  readonly string _oldFolder = Directory.GetCurrentDirectory();
  readonly TextWriter _oldOut = Console.Out;
  readonly StringWriter _out = new StringWriter();

  public WorkWithJsonTests()
  {
    Directory.SetCurrentDirectory(_folder);
    Console.SetOut(_out);
  }

  public void Dispose()
  {
    Console.SetOut(_oldOut);
    // The process leaves the temporary folder before deleting it.
    Directory.SetCurrentDirectory(_oldFolder);
    Directory.Delete(_folder, true);
  }

  [Fact]
  public void ReadJsonWithJObjectPrintsEachDriveAndTakesMissingCores()
  {
    JObject record = JObject.Parse(RECORD);
    // With Cores removed, the test shows that reading does not need that property.
    record.Remove("Cores");
    File.WriteAllText(PATH + "test.json", record.ToString());

    new WorkWithJson().ReadJsonWithJObject();

    // The output, ignoring blank lines, must be exactly the three drives, one per line, in file
    // order.
    Assert.Equal(new[] { "DVD read/writer", "1TB Sata 7200", "250GB SSD" },
      _out.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
  }

  [Fact]
  public void ReadJsonWithDeserializationReadsNumericZipCodeAndThrowsOnBrokenJson()
  {
    File.WriteAllText(PATH + "test.json", RECORD);

    new WorkWithJson().ReadJsonWithDeserialization();
    DriveDefinition drive = JsonConvert.DeserializeObject<DriveDefinition>(RECORD);
    Assert.Equal("250GB SSD", drive.Drives[2]);
    Assert.Equal("78216", drive.Manufacturer.ZipCode);

    // Dropping the opening brace leaves text that cannot parse.
    File.WriteAllText(PATH + "test.json", RECORD.Substring(1));
    Assert.ThrowsAny<JsonException>(() => new WorkWithJson().ReadJsonWithDeserialization());
  }

  [Fact]
  public void WriteWithWriterPrintsAndWritesZipCodeAsNumber()
  {
    new WorkWithJson().WriteWithWriter();

    JObject written = JObject.Parse(File.ReadAllText(PATH + "new-test.json"));
    Assert.True(JToken.DeepEquals(JObject.Parse(RECORD), written));
    Assert.Equal(JTokenType.Integer, written["Manufacturer"]["ZipCode"].Type);
    Assert.StartsWith("New Json:", _out.ToString());
  }

  [Fact]
  public void WriteWithSerializationWritesSameRecordWithZipCodeAsText()
  {
    new WorkWithJson().WriteWithSerialization();

    JObject written = JObject.Parse(File.ReadAllText(PATH + "new-test2.json"));
    Assert.Equal(JTokenType.String, written["Manufacturer"]["ZipCode"].Type);
    Assert.Equal("78216", (string)written["Manufacturer"]["ZipCode"]);
    // Putting the number back lets DeepEquals check that nothing else differs from the record.
    written["Manufacturer"]["ZipCode"] = 78216;
    Assert.True(JToken.DeepEquals(JObject.Parse(RECORD), written));
  }

  /// <summary>
  /// Each case names the expected failure: an array at top level raises a reader exception, missing
  /// Drives or Manufacturer a null reference, and an empty Drives array an out-of-range index.
  /// </summary>
  [Theory]
  [InlineData("[]", typeof(JsonReaderException))]
  [InlineData(@"{""CPU"": ""Intel"", ""Manufacturer"": {""Street"": ""s""}}", typeof(NullReferenceException))]
  [InlineData(@"{""CPU"": ""Intel"", ""Drives"": [], ""Manufacturer"": {""Street"": ""s""}}", typeof(ArgumentOutOfRangeException))]
  [InlineData(@"{""CPU"": ""Intel"", ""Drives"": [""a""]}", typeof(NullReferenceException))]
  public void ReadJsonWithJObjectThrowsOnBadFile(string json, Type exception)
  {
    File.WriteAllText(PATH + "test.json", json);

    Assert.Throws(exception, () => new WorkWithJson().ReadJsonWithJObject());
  }
}
