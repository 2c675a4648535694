// Stands in for the Quavilor Health SDK's internal classes (com.quavilor.android.sdk.internal.healthdata) that 002's glue names, and for the result holder and cursor through which the phone's health service hands back its answers.
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Android.Database;
using Android.Host;
using Com.Quavilor.Android.Sdk.Healthdata;

namespace Com.Quavilor.Android.Sdk.Internal.Healthdata
{
    public sealed class HealthResultReceiver : Java.Lang.Object
    {
    }

    public sealed class AggregateRequestImpl : Java.Lang.Object
    {
    }

    public sealed class InsertRequestImpl : Java.Lang.Object
    {
    }

    public sealed class UpdateRequestImpl : Java.Lang.Object
    {
    }

    // What HealthDataResolver.ReadRequestBuilder builds.
    public sealed class ReadRequestImpl : Java.Lang.Object
    {
        internal string DataType;
        internal string[] Properties;
        internal HealthDataResolver.Filter Filter;
    }

    // A pending answer of the health service: the listener gets it on the UI thread once both are there.
    sealed class ResultHolder : Java.Lang.Object, IHealthResultHolder
    {
        readonly object gate = new object();
        Java.Lang.Object result;
        IHealthResultHolderResultListener listener;
        bool canceled;

        internal void SetResult(Java.Lang.Object value)
        {
            lock (gate)
            {
                result = value;
                Monitor.PulseAll(gate);
            }
            Deliver();
        }

        public void SetResultListener(IHealthResultHolderResultListener p0)
        {
            lock (gate)
            {
                listener = p0;
            }
            Deliver();
        }

        void Deliver()
        {
            IHealthResultHolderResultListener target;
            Java.Lang.Object value;
            lock (gate)
            {
                if (canceled || result == null || listener == null)
                {
                    return;
                }
                target = listener;
                value = result;
                listener = null;
            }
            Device.Post(() =>
            {
                if (!canceled)
                {
                    target.OnResult(value);
                }
            });
        }

        public Java.Lang.Object Await()
        {
            lock (gate)
            {
                while (result == null && !canceled)
                {
                    Monitor.Wait(gate);
                }
                return result;
            }
        }

        public void Cancel()
        {
            lock (gate)
            {
                canceled = true;
                Monitor.PulseAll(gate);
            }
        }
    }

    // Rows of one data type; a value is a double or a string, and a column not asked for has index -1.
    sealed class ReadingsCursor : Java.Lang.Object, ICursor
    {
        readonly string[] columns;
        readonly List<Dictionary<string, object>> rows;
        int position = -1;

        internal ReadingsCursor(string[] columns, List<Dictionary<string, object>> rows)
        {
            this.columns = columns;
            this.rows = rows;
        }

        public bool MoveToNext()
        {
            if (position < rows.Count)
            {
                position++;
            }
            return position < rows.Count;
        }

        public int GetColumnIndex(string columnName)
        {
            return System.Array.IndexOf(columns, columnName);
        }

        object Value(int columnIndex)
        {
            rows[position].TryGetValue(columns[columnIndex], out object value);
            return value;
        }

        // Like SQLite, whole-number getters drop the fraction and a missing value reads as 0.
        public long GetLong(int columnIndex)
        {
            return (long)GetDouble(columnIndex);
        }

        public int GetInt(int columnIndex)
        {
            return (int)GetDouble(columnIndex);
        }

        public double GetDouble(int columnIndex)
        {
            return System.Convert.ToDouble(Value(columnIndex), CultureInfo.InvariantCulture);
        }

        public float GetFloat(int columnIndex)
        {
            return (float)GetDouble(columnIndex);
        }

        public string GetString(int columnIndex)
        {
            object value = Value(columnIndex);
            return value is double number ? number.ToString(CultureInfo.InvariantCulture) : (string)value;
        }
    }
}
