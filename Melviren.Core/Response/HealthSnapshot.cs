using System;
using System.Collections.Generic;

namespace Melviren.Core.Response
{
    /// <summary>
    /// A health snapshot: how the user feels at one moment, to be shared with a provider.
    /// </summary>
    public class HealthSnapshotModel
    {
        public Guid SnapshotID { get; set; }
        public DateTime CreateDate { get; set; }
        public int Mood { get; set; }
        public string MoodDuration { get; set; }
        public string MainConcern { get; set; }
        public string MainSymptoms { get; set; }
        public bool IncludeWellnessData { get; set; }
        public string MedicalRecordToBeIncluded { get; set; }
        public int PhysicalState { get; set; }
        public string ProviderSharedWith { get; set; }
    }

    public class HealthSnapshotResponse : BasicResponse
    {
        public List<HealthSnapshotModel> HealthSnapshots { get; set; }
    }
}
