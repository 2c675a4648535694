/*
 * Base class for templates: Generate binds a TextWriter, runs the subclass's Execute, then clears
 * it again. Execute writes its output through WriteLiteral, Write and WriteAttribute, which all
 * use that bound writer, so they work only while Generate is running.
 */
using System;
using System.IO;
using System.Net;

namespace Melviren.Mobile.Android.Views
{
	public abstract class EmergencyRecordsViewBase
	{
		TextWriter __razor_writer;

		public abstract void Execute();

		public string GenerateString() {
			using(var writer = new StringWriter()) {
				Generate(writer);
				return writer.ToString();
			}
		}

		public void Generate(TextWriter writer) {
			__razor_writer = writer;
			Execute();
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
			if(value == null) {
				return;
			}
			// An Action<TextWriter> writes its own output unencoded, while any other value is
			// HTML-encoded text.
			var act = value as Action<TextWriter>;
			if(act != null) {
				act(writer);
			} else {
				writer.Write(WebUtility.HtmlEncode(value.ToString()));
			}
		}

		protected void WriteAttribute(string name, string prefix, string suffix, params Tuple<string, object, bool>[] values) {
			WriteAttributeTo(__razor_writer, name, prefix, suffix, values);
		}

		protected static void WriteAttributeTo(TextWriter writer, string name, string prefix, string suffix, params Tuple<string, object, bool>[] values) {
			// With no values, prefix and suffix are still written, giving an empty attribute.
			if(values.Length == 0) {
				writer.Write(prefix);
				writer.Write(suffix);
				return;
			}

			var first = true;
			var wroteSomething = false;
			for(var i = 0; i < values.Length; i++) {
				var attrVal = values[i];
				var separator = attrVal.Item1;
				var value = attrVal.Item2;
				var isLiteral = attrVal.Item3;

				if(value == null) {
					continue;
				}
				string resolvedValue;
				// A true bool writes the attribute name as the value, while false and null entries
				// are skipped.
				if(value is bool && (bool)value) {
					resolvedValue = name;
				} else if(value is bool && !(bool)value) {
					continue;
				} else {
					resolvedValue = value as string;
				}
				// Only the first written value gets the prefix, and each later value gets its own
				// separator.
				if(first) {
					writer.Write(prefix);
					first = false;
				} else {
					writer.Write(separator);
				}
				if(isLiteral) {
					writer.Write(resolvedValue ?? value);
				} else {
					WriteTo(writer, resolvedValue ?? value);
				}
				wroteSomething = true;
			}
			// If every value was skipped, nothing at all is written, so the attribute is left out.
			if(wroteSomething) {
				writer.Write(suffix);
			}
		}
	}
}
