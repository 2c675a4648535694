using System.Collections.Generic;

namespace Melviren.Core.Response
{
    /// <summary>
    /// All of a user's records; the record calls answer with the whole list after their change.
    /// </summary>
    public class HealthData
    {
        public string Message { get; set; }
        public List<Record> Records { get; set; }
    }

    /// <summary>
    /// One record. Type is "Record", "Wellness" or "Contact"; Date is "dd/MM/yyyy".
    /// </summary>
    public class Record
    {
        public string RecordID { get; set; }
        public string Type { get; set; }
        public string Category { get; set; }
        public string Title { get; set; }
        public string Date { get; set; }
        public string Provider { get; set; }
        public string ProviderKey { get; set; }
        public string ScanOrXRayLink { get; set; }
        public bool Protected { get; set; }
        public bool ReturnAllRecords { get; set; }
        public List<HealthFile> Files { get; set; }
        public RecordDescription Description { get; set; }
    }

    /// <summary>
    /// The category-specific values of a record. Every property is a string, because RecordFormat
    /// reads and sets them by name through reflection.
    /// </summary>
    public class RecordDescription
    {
        public string Date { get; set; }
        public string Time { get; set; }
        public string Description { get; set; }
        public string Steps { get; set; }
        public string Calories { get; set; }
        public string Type { get; set; }
        public string Diastolic { get; set; }
        public string Systolic { get; set; }
        public string Reading { get; set; }
        public string Duration { get; set; }
        public string Name { get; set; }
        public string What { get; set; }
        public string Total { get; set; }
        public string Summary { get; set; }
        public string Mobile { get; set; }
        public string Home { get; set; }
        public string Relationship { get; set; }
    }

    /// <summary>
    /// A file of a record. A new file travels as Base64FileContents with IsNew set; a stored one
    /// is fetched from Url.
    /// </summary>
    public class HealthFile
    {
        public string Name { get; set; }
        public string Url { get; set; }
        public string Base64FileContents { get; set; }
        public bool IsNew { get; set; }
    }
}
