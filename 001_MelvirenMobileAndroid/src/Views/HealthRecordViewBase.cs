/*
 * Base class of the string-building views. GenerateString and Generate point the private writer at
 * a TextWriter, run the subclass's Execute and then clear the writer. Inside Execute, WriteLiteral
 * writes markup unchanged, while Write HTML-encodes a value's text, skips null and runs an
 * Action<TextWriter> directly.
 */
using System;
using System.IO;
using System.Net;

namespace Melviren.Mobile.Android.Views
{
	public abstract class HealthRecordViewBase
	{
		/// <summary>
		/// Set only while Generate runs, so the instance Write methods work only when called from
		/// Execute.
		/// </summary>
		TextWriter __razor_writer;
		public abstract void Execute();
		public string GenerateString() {
			using (var writer = new StringWriter()) {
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
			if (value != null) {
				var act = value as Action<TextWriter>;
				if(act != null) {
					act(writer); // we don't want to encode a deferred write action
				} else {
					writer.Write(WebUtility.HtmlEncode(value.ToString()));
				}
			}
		}
		protected void WriteAttribute(string name, string prefix, string suffix, params Tuple<string, object, bool>[] values) {
			WriteAttributeTo(__razor_writer, name, prefix, suffix, values);
		}
		protected static void WriteAttributeTo(TextWriter writer, string name, string prefix, string suffix, params Tuple<string, object, bool>[] values) {
			if(values.Length == 0) {
				writer.Write(prefix);
				writer.Write(suffix);
				return;
			}
			var first = true;
			var dynamicWritten = false;
			foreach(var value in values) {
				var prefixValue = value.Item1;
				var item = value.Item2;
				var isLiteralValue = value.Item3;
				if(item != null) {
					string result;
					// A boxed true writes the attribute name as its value, so "checked" gives
					// checked="checked"; a false is skipped.
					if(item is bool?) {
						if (!(bool)item) {
							continue;
						}
						result = name;
					} else {
						result = item as string;
					}
					// The first written value follows the shared prefix, and each later one its
					// own Item1; values "a" and "b" with Item1 " " give class="a b".
					if (first)
					{
						writer.Write(prefix);
						first = false;
					}
					else
					{
						writer.Write(prefixValue);
					}
					if(isLiteralValue) {
						writer.Write(result ?? item);
					} else {
						WriteTo(writer, result ?? item);
					}
					dynamicWritten = true;
				}
			}
			// The suffix is written only after a value, so an attribute whose values are all null
			// or false is left out entirely.
			if (dynamicWritten)
			{
				writer.Write(suffix);
			}
		}
	}
}
