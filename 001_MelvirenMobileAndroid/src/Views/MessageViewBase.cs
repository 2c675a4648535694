/*
 * Renders a template to text: a subclass's Execute emits output through the protected write
 * helpers, which all target the writer that Generate holds in a field for the length of the call.
 * GenerateString runs Generate against a StringWriter and returns what was collected. Literal text
 * is written unchanged, while Write and non-literal attribute parts are HTML-encoded unless the
 * value is an Action<TextWriter>, which writes to the writer itself. Execute has to run through
 * Generate, because the field is null outside it.
 */
using System;
using System.IO;
using System.Net;

namespace Melviren.Mobile.Android.Views {

    public abstract class MessageViewBase {
        private TextWriter __razor_writer;
        public abstract void Execute();
        public string GenerateString() {
            using (var sw = new StringWriter()) {
                Generate(sw);
                return sw.ToString();
            }
        }
        public void Generate(TextWriter writer) {
            __razor_writer = writer;
            Execute();
            // After this reset, calling any instance write helper outside Generate throws.
            __razor_writer = null;
        }
        protected void WriteLiteral(string value) {
            __razor_writer.Write(value);
        }
        protected static void WriteLiteralTo(TextWriter writer, string value) {
            writer.Write(value);
        }
        protected void Write(object value) {
            WriteTo(__razor_writer, value);
        }
        protected static void WriteTo(TextWriter writer, object value) {
            // A null value writes nothing at all.
            if (value == null) {
                return;
            }
            var action = value as Action<TextWriter>;
            if (action != null) {
                action(writer);
            } else {
                writer.Write(WebUtility.HtmlEncode(value.ToString()));
            }
        }
        protected void WriteAttribute(string name, string prefix, string suffix, params Tuple<string, object, bool>[] values) {
            WriteAttributeTo(__razor_writer, name, prefix, suffix, values);
        }
        protected static void WriteAttributeTo(TextWriter writer, string name, string prefix, string suffix, params Tuple<string, object, bool>[] values) {
            // With no parts, an empty attribute such as ` value=''` is still written.
            if (values.Length == 0) {
                writer.Write(prefix);
                writer.Write(suffix);
                return;
            }
            bool first = true;
            bool wroteSomething = false;
            for (int i = 0; i < values.Length; i++) {
                var value = values[i];

                string separator = value.Item1;
                object valueContents = value.Item2;
                bool isLiteral = value.Item3;

                if (valueContents != null) {
                    string stringValue;
                    // A true part writes the attribute's own name as its value; a false part is
                    // skipped, along with its separator.
                    if (valueContents is bool? && (bool)valueContents == true) {
                        stringValue = name;
                    } else if (valueContents is bool? && (bool)valueContents == false) {
                        continue;
                    } else {
                        stringValue = valueContents as string;
                    }
                    // Each part's separator is written only once some earlier part has produced
                    // output. For example, MessageView's class parts ("", "message-box"), (" ",
                    // "user"), ("", "-message") produce ` class="message-box user-message"`.
                    if (first) {
                        writer.Write(prefix);
                        first = false;
                    } else {
                        writer.Write(separator);
                    }
                    if (isLiteral) {
                        writer.Write(stringValue ?? valueContents);
                    } else {
                        WriteTo(writer, stringValue ?? valueContents);
                    }
                    wroteSomething = true;
                }
            }
            // If every part was null or false, neither the prefix nor the suffix is written, so
            // the attribute is left out.
            if (wroteSomething) {
                writer.Write(suffix);
            }
        }
    }
}
