namespace Melviren.Mobile.Android.Views
{
    using System;
    using System.IO;
    using System.Net;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorTemplatePreprocessor", "16.5.0.521")]
    public abstract class CheckSymptomsViewBase
    {
        #region Write methods
        private TextWriter __razor_writer;
        public string GenerateString()
        {
            using (var writer = new System.IO.StringWriter())
            {
                Generate(writer);
                return writer.ToString();
            }
        }
        public void Generate(TextWriter writer)
        {
            this.__razor_writer = writer;
            this.Execute();
            this.__razor_writer = null;
        }
        
        public abstract void Execute();
        
        /// <summary>Write Literal to the buffer</summary>
        protected void WriteLiteral(string value) => 
            this.__razor_writer.Write(value);

        /// <summary>Write Literal to the provided TextWriter</summary>
        protected static void WriteLiteralTo(TextWriter writer, string value) => 
            writer.Write(value);

        /// <summary>Write a value to the buffer</summary>
        protected void Write(object value) => 
            WriteTo(this.__razor_writer, value);
        
        /// <summary>Write a value to the provided TextWriter</summary>
        protected static void WriteTo(TextWriter writer, object value)
        {
            if (value == null) return;
            if (value is Action<TextWriter> renderDelegate)
            {
                renderDelegate(writer);
                return;
            }
            writer.Write(WebUtility.HtmlEncode(value.ToString()));
        }
        #endregion

        #region Attributes
        /// <summary>Write an attribute to the buffer</summary>
        protected void WriteAttribute(string name, string prefix, string suffix, params Tuple<string, object, bool>[] values) =>
            WriteAttributeTo(this.__razor_writer, name, prefix, suffix, values);

        protected static void WriteAttributeTo(TextWriter writer, string name, string prefix, string suffix, params Tuple<string, object, bool>[] values)
        {
            if (values.Length == 0)
            {
                writer.Write(prefix);
                writer.Write(suffix);
                return;
            }

            bool first = true, wroteSomething = false;
            for (var i = 0; i < values.Length; i++)
            {
                var attr = values[i];
                string separator = attr.Item1;
                object value = attr.Item2;
                bool isLiteral = attr.Item3;

                if (value == null) continue;
                switch (value)
                {
                    case bool flag when flag: 
                        value = name; 
                        break;
                    case bool flag when !flag:
                        continue;
                    default:
                        break;
                }

                if (first)
                {
                    writer.Write(prefix);
                    first = false;
                }
                else
                {
                    writer.Write(separator);
                }
                if (isLiteral) writer.Write(value);
                else WriteTo(writer, value);
                wroteSomething = true;
            }
            if (wroteSomething)
            {
                writer.Write(suffix);
            }
        }
        #endregion
    }
}
#pragma warning restore 1591
