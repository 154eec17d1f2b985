/*
 * Serializes objects to strings and back, either as binary data carried in a string or as XML
 * built with XmlSerializer. The XML writer leaves out the xml declaration and the default
 * namespace declarations, so the output is a bare element tree. The reader skips comments and
 * processing instructions and deserializes into the requested type, and XmlSerializer throws when
 * the XML does not match that type.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

namespace Sage.Shared.Supervision.Util
{
	public class USerialization
	{
		/// <summary>
		/// Each byte is decoded as ISO-8859-1, so every byte maps to one character and the
		/// string can be turned back into the original bytes with the same encoding.
		/// </summary>
		public static string BinSerializeObjectInString(object ob)
		{
			string _buffer;
			using (MemoryStream ms = new MemoryStream())
			{
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter _format = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				try
				{
					_format.Serialize(ms, ob);
					_buffer = Encoding.GetEncoding("iso-8859-1").GetString(ms.ToArray());
				}
				catch (SerializationException ex)
				{
					throw ex;
				}
			}
			return _buffer;
		}

		public static object XmlDeSerializeObjectFromString(Type tp, string from)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				// The string is written as UTF-8 bytes and the stream is rewound to its start;
				// without the Seek the reader would start at the end and find nothing.
				byte[] b = Encoding.UTF8.GetBytes(from);
				ms.Write(b, 0, b.Length);
				ms.Seek(0, SeekOrigin.Begin);

				System.Xml.Serialization.XmlSerializerNamespaces _namespace = new System.Xml.Serialization.XmlSerializerNamespaces();
				_namespace.Add(string.Empty, string.Empty);

				System.Xml.XmlReaderSettings _settings = new System.Xml.XmlReaderSettings();
				_settings.IgnoreComments = true;
				_settings.IgnoreProcessingInstructions = true;

				using (System.Xml.XmlReader tex = System.Xml.XmlReader.Create(ms, _settings))
				{
					System.Xml.Serialization.XmlSerializer _serializer = new System.Xml.Serialization.XmlSerializer(tp);
					return _serializer.Deserialize(tex);
				}
			}
		}

		public static string XmlSerializeObjectInString(object ob)
		{
			return USerialization.XmlSerializeObjectInString(ob, false);
		}

		public static string XmlSerializeObjectInString(object ob, bool forHtml)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				System.Xml.Serialization.XmlSerializerNamespaces _namespace = new System.Xml.Serialization.XmlSerializerNamespaces();
				// Mapping an empty prefix to the empty namespace makes Serialize leave out the
				// xmlns:xsi and xmlns:xsd attributes it would otherwise put on the root.
				_namespace.Add(string.Empty, string.Empty);

				System.Xml.XmlWriterSettings _settings = new System.Xml.XmlWriterSettings();
				_settings.Encoding = Encoding.UTF8;
				_settings.OmitXmlDeclaration = true;
				
				// forHtml only adds indentation; NewLineHandling.None leaves line breaks inside
				// values as they are.
				if (forHtml)
				{
					_settings.Indent = true;
					_settings.NewLineHandling = System.Xml.NewLineHandling.None;
				}

				using (System.Xml.XmlWriter tex = System.Xml.XmlWriter.Create(ms, _settings))
				{
					System.Xml.Serialization.XmlSerializer _serializer = new System.Xml.Serialization.XmlSerializer(ob.GetType());
					_serializer.Serialize(tex, ob, _namespace);
					return Encoding.UTF8.GetString(ms.ToArray()).Replace("???", string.Empty);
				}
			}
		}
	}
}
