/*
 * Static helpers around XmlSerializer that move an object graph to and from a file or a string.
 * Each operation has shorter overloads that pass null for the optional extra-types array. When the
 * array is null, the serializer knows only the main type; otherwise the array lists further types
 * it must handle, such as derived types inside the graph. The file versions write errors to the
 * console and rethrow. Every version closes its reader or writer in finally. EncryptoLicense uses
 * the string pair.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Xml.Serialization;
using System.Security.Permissions;

namespace MeltaZo.Encrypto.ModelData.Utilities
{
	public sealed class XmlSerialize
	{
		/// <summary>
		/// A private constructor, so the class is used only through its static members.
		/// </summary>
		private XmlSerialize()
		{
		}

		public static void Serialize(string filename, object dataGraph)
		{
			Serialize(filename, dataGraph, null);
		}

		/// <summary>
		/// Throws ArgumentNullException before touching the file when dataGraph is null. The
		/// serializer is built from the runtime type, so a derived instance is written under its
		/// own type. FileMode.Create truncates an existing file, so a failure part way leaves it
		/// empty or partly written.
		/// </summary>
		[FileIOPermission(SecurityAction.Demand)]
		public static void Serialize(string filename, object dataGraph, Type[] types)
		{
			if (dataGraph == null)
			{
				throw new ArgumentNullException("dataGraph");
			}

			FileStream fs = null;
			StreamWriter sw = null;

			try
			{
				XmlSerializer xmlSer;

				if (types == null)
				{
					xmlSer = new XmlSerializer(dataGraph.GetType());
				}
				else
				{
					xmlSer = new XmlSerializer(dataGraph.GetType(), types);
				}

				fs = File.Open(filename, FileMode.Create, FileAccess.Write);
				sw = new StreamWriter(fs);

				xmlSer.Serialize(sw, dataGraph);
			}
			catch (Exception)
			{
				Console.WriteLine("Unable to serialize data");
				throw;
			}
			finally
			{
				// Closing sw flushes its buffered text and also closes fs. If sw was never
				// created, fs is still closed by the next check.
				if (sw != null) sw.Close();
				if (fs != null) fs.Close();
			}

		}

		public static object Deserialize(string filename, Type type)
		{
			return Deserialize(filename, type, null);
		}

		/// <summary>
		/// The serializer is built from the expected type, not from the file's contents. A missing
		/// file, or a root element that does not match the type, throws inside try, so it is logged
		/// and rethrown. Callers cast the returned object.
		/// </summary>
		[FileIOPermission(SecurityAction.Demand)]
		public static object Deserialize(string filename, Type type, Type[] types)
		{
			object obj = null;
			FileStream fs = null;
			StreamReader sr = null;

			try
			{
				fs = File.Open(filename, FileMode.Open, FileAccess.Read);
				sr = new StreamReader(fs);
				XmlSerializer xmlSer;

				if (types == null)
				{ 
					xmlSer = new XmlSerializer(type);
				}
				else
				{
					xmlSer = new XmlSerializer(type, types);
				}

                obj = xmlSer.Deserialize(sr);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				throw;
			}
			finally
			{
				if (sr != null) sr.Close();
				if (fs != null) fs.Close();
			}

			return obj;
		}

        public static string Serialize(object dataGraph)
        {
            return Serialize(dataGraph, null);
        }

        public static string Serialize(object dataGraph, Type[] types)
        {
            return Serialize(dataGraph, types, false);
        }

        /// <summary>
        /// Writes into a StringBuilder through a StringWriter, so the XML declaration names utf-16,
        /// the writer's encoding. Both shorter overloads pass false, so their output keeps the
        /// default xsi and xsd namespace declarations on the root.
        /// </summary>
        public static string Serialize(object dataGraph, Type[] types, Boolean suppressDefaultNamespaces)
        {
            if (dataGraph == null)
            {
                throw new ArgumentNullException("dataGraph");
            }

            StringWriter sw = null;

            StringBuilder buffer = new StringBuilder();

            try
            {
                XmlSerializer xmlSer;

                if (types == null)
                {
                    xmlSer = new XmlSerializer(dataGraph.GetType());
                }
                else
                {
                    xmlSer = new XmlSerializer(dataGraph.GetType(), types);
                }

                sw = new StringWriter(buffer, CultureInfo.CurrentUICulture);

                if(suppressDefaultNamespaces)
                {
                    // Registering only an empty prefix with an empty namespace stops XmlSerializer
                    // from adding its default xmlns:xsi and xmlns:xsd attributes.
                    XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                    ns.Add(string.Empty, string.Empty);
                    xmlSer.Serialize(sw, dataGraph, ns);
                }
                else
                {
                    xmlSer.Serialize(sw, dataGraph);
                }
            }
            finally
            {
                if (sw != null) sw.Close();
            }

            // The StringBuilder is read after the finally block; closing the StringWriter does not
            // clear it.
            return buffer.ToString();
        }

        public static object DeserializeString(string message, Type type)
        {
            return DeserializeString(message, type, null);
        }

        /// <summary>
        /// Unlike the file version, this method neither checks nor logs. A null message makes the
        /// StringReader constructor throw ArgumentNullException, and bad XML propagates as an
        /// InvalidOperationException from XmlSerializer.
        /// </summary>
        public static object DeserializeString(string message, Type type, Type[] types)
        {
            object obj = null;
            StringReader sr = null;

            try
            {
                sr = new StringReader(message);
                XmlSerializer xmlSer;

                if (types == null)
                {
                    xmlSer = new XmlSerializer(type);
                }
                else
                {
                    xmlSer = new XmlSerializer(type, types);
                }

                obj = xmlSer.Deserialize(sr);
            }
            finally
            {
                if (sr != null) sr.Close();
            }

            return obj;
        }
	}
}
