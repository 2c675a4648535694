/*
 * Provides the output machinery that a template's Execute body drives. Generate binds a
 * TextWriter, runs Execute, then unbinds it, and GenerateString wraps that with a StringWriter to
 * return the markup as text. WriteLiteral sends raw text, Write HTML-encodes values, and
 * WriteAttribute assembles attribute fragments. The instance helpers rely on the writer that
 * Generate sets, so calling them outside Execute meets a null writer.
 */
using System;
using System.IO;
using System.Net;

namespace Melviren.Mobile.Android.Views
{
	public abstract class HealthRecordsViewBase
    {
        /// <summary>
        /// Bound only while Generate runs; the instance Write helpers read it.
        /// </summary>
        private TextWriter __razor_writer;

        public abstract void Execute();

        public string GenerateString() {
            using (var writer = new System.IO.StringWriter()) {
                Generate(writer);
                return writer.ToString();
            }
        }

        public void Generate(TextWriter writer)
        {
            __razor_writer = writer;
            
            Execute();

            // Reached only if Execute returns normally; an exception leaves the writer bound.
            __razor_writer = null;
        }

        protected void WriteLiteral(string value)
        {
            __razor_writer.Write(value);
        }

        protected static void WriteLiteralTo(TextWriter writer, string value)
        {
            writer.Write(value);
        }

        protected void Write(object value)
        {
            WriteTo(__razor_writer, value);
        }

        protected static void WriteTo(TextWriter writer, object value)
        {
            // A null value writes nothing, so a missing model field renders as empty text.
            if (value == null)
                return;

            // Interop with other template engines, like Nustache
            var builderAction = value as Action<TextWriter>;
            // A callback writes straight to the output and skips HTML encoding.
            if (builderAction != null)
            {
                builderAction(writer);
                return;
            }
            // Default - plain text
            writer.Write(WebUtility.HtmlEncode(value.ToString()));
        }

        protected void WriteAttribute(string name, string prefix, string suffix, params Tuple<string, object, bool>[] values)
        {
            WriteAttributeTo(__razor_writer, name, prefix, suffix, values);
        }

        protected static void WriteAttributeTo(TextWriter writer, string name, string prefix, string suffix, params Tuple<string, object, bool>[] values)
        {
            // With no parts, prefix and suffix are still written, giving for example onclick="".
            if (values.Length == 0)
            {
                writer.Write(prefix);
                writer.Write(suffix);
                return;
            }
            // Determine whether or not to seperate or close
            bool first = true;
            bool wroteSomething = false;
            for (int i = 0; i < values.Length; i++)
            {
                //The valTuple is (Prefix, Value, IsLiteral)
                var valTuple = values[i];
                string prefixTemp = valTuple.Item1;
                object value = valTuple.Item2;
                bool isLiteral = valTuple.Item3;
                if (value != null)
                {
                    string textValue;
                    // A true value writes the attribute name itself; false parts are skipped, and
                    // if every part is false or null, neither prefix nor suffix is written.
                    if (value as bool? == true)
                    {
                        textValue = name;
                    }
                    else if (value as bool? == false)
                    {
                        continue;
                    }
                    else {
                        textValue = value as string;
                    }

                    // Write the first
                    if (first)
                    {
                        // The outer prefix stands in for the first written part's own prefix;
                        // later parts use theirs.
                        writer.Write(prefix);
                        first = false;
                    }
                    else {
                        writer.Write(prefixTemp);
                    }

                    // Literal parts go out as they are, while other parts are HTML-encoded by
                    // WriteTo.
                    if (isLiteral)
                    {
                        // A value that is not a string leaves textValue null, so the object itself
                        // is written.
                        writer.Write(textValue ?? value);
                    }
                    else {
                        WriteTo(writer, textValue ?? value);
                    }
                    wroteSomething = true;
                }
            }
            if (wroteSomething)
            {
                writer.Write(suffix);
            }
        }
    }
}
