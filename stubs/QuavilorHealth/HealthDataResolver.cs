// Stands in for the Quavilor Health SDK's HealthDataResolver and for the phone's health service reads: the rows of the asked data type that pass the filter, with only the asked properties as columns.
using System.Collections.Generic;
using System.Linq;
using System.Security;
using Com.Quavilor.Android.Sdk.Internal.Healthdata;

namespace Com.Quavilor.Android.Sdk.Healthdata
{
    public class HealthDataResolver : Java.Lang.Object
    {
        public interface IDeleteRequest : global::Android.Runtime.IJavaObject
        {
        }

        public class Filter : Java.Lang.Object
        {
            readonly string column;
            readonly long value;

            Filter(string column, long value)
            {
                this.column = column;
                this.value = value;
            }

            public static Filter GreaterThan(string property, long value)
            {
                return new Filter(property, value);
            }

            internal bool Passes(Dictionary<string, object> row)
            {
                return row.TryGetValue(column, out object cell) && cell is double number && number > value;
            }
        }

        public class ReadRequestBuilder : Java.Lang.Object
        {
            readonly ReadRequestImpl request = new ReadRequestImpl();

            public ReadRequestBuilder SetDataType(string dataType)
            {
                request.DataType = dataType;
                return this;
            }

            public ReadRequestBuilder SetProperties(string[] properties)
            {
                request.Properties = properties;
                return this;
            }

            public ReadRequestBuilder SetFilter(Filter filter)
            {
                request.Filter = filter;
                return this;
            }

            public ReadRequestImpl Build()
            {
                return request;
            }
        }

        public class ReadResult : Java.Lang.Object
        {
            internal ReadResult(string dataType, global::Android.Database.ICursor resultCursor)
            {
                DataType = dataType;
                ResultCursor = resultCursor;
            }

            public string DataType { get; }

            public global::Android.Database.ICursor ResultCursor { get; }
        }

        readonly HealthDataStore store;

        public HealthDataResolver(HealthDataStore store, global::Android.OS.Handler handler)
        {
            this.store = store;
        }

        public IHealthResultHolder Read(ReadRequestImpl request)
        {
            if (!HealthPermissionManager.Grants().Contains(new HealthPermissionManager.PermissionKey(request.DataType, HealthPermissionManager.PermissionType.Read).Line))
            {
                throw new SecurityException("Reading " + request.DataType + " is not permitted.");
            }
            store.Readings.TryGetValue(request.DataType, out var rows);
            var passed = (rows ?? new List<Dictionary<string, object>>()).Where(r => request.Filter == null || request.Filter.Passes(r)).ToList();
            var holder = new ResultHolder();
            holder.SetResult(new ReadResult(request.DataType, new ReadingsCursor(request.Properties, passed)));
            return holder;
        }
    }
}
