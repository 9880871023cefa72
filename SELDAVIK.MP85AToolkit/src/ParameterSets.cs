using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using SELDAVIK.Communication.SDO;

namespace SELDAVIK.MP85AToolkit
{
    // Parameter sets: the 32 flash sets of the device, the fitting-point sets, and the PC files
    // (XML and binary image as hex text).
    public partial class MP85
    {
        /// <summary>Namespace of the root element AmpSettings of an XML parameter file.</summary>
        public const string XmlNamespace = "http://seldavik.com/xmlproperties/amplifiers/1.1";

        /// <summary>Number of the flash set the active parameters came from.</summary>
        public ushort CurrentParameterset
        {
            get { return Read(ObjectTable.PARAMETERSET_NUMBER); }
        }

        /// <summary>Name of the active parameters (saved with the set).</summary>
        public string CurrentParametersetName
        {
            get { return Read(ObjectTable.PARAMETERSET_NAME); }
            set { Write(ObjectTable.PARAMETERSET_NAME, value); }
        }

        /// <summary>Makes flash set number (0..31) the active parameters.</summary>
        public void RestoreParameterSet(ushort number)
        {
            if (number > 31)
                throw new ArgumentOutOfRangeException("number", number, "Parameter sets are numbered 0 to 31");
            Write(ObjectTable.FLASH_RESTORE, number);
        }

        /// <summary>Saves the active parameters into flash set number (1..31).</summary>
        public void SaveParameterSet(ushort number)
        {
            if (number < 1 || number > 31)
                throw new ArgumentOutOfRangeException("number", number, "Parameter sets 1 to 31 can be saved");
            Write(ObjectTable.FLASH_SAVE, number);
        }

        /// <summary>Saves the active parameters as the fitting-point set of the given fitting number.</summary>
        public void SaveParameterSetFP(uint fittingNumber)
        {
            Write(ObjectTable.FP_SAVE, fittingNumber);
        }

        /// <summary>Makes the fitting-point set of the given fitting number the active parameters.</summary>
        public void RestoreParameterSetFP(uint fittingNumber)
        {
            Write(ObjectTable.FP_RESTORE, fittingNumber);
        }

        /// <summary>Writes the active parameters into an XML file (root AmpSettings, one element per section).</summary>
        public void SaveToXML(string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = Encoding.GetEncoding("iso-8859-1");
            using (XmlWriter w = XmlWriter.Create(path, settings))
            {
                w.WriteStartDocument();
                w.WriteStartElement("AmpSettings", XmlNamespace);
                w.WriteStartElement("Channel", XmlNamespace);
                foreach (string section in ObjectTable.Sections)
                {
                    int instances = section == "Tolerance" ? 9 : 1;
                    for (int i = 1; i <= instances; i++)
                    {
                        int instance = section == "Tolerance" ? i : 0;
                        w.WriteStartElement(section, XmlNamespace);
                        if (instance != 0)
                            w.WriteAttributeString("Instance", instance.ToString());
                        foreach (DeviceObject o in ObjectTable.Parameters)
                            if (o.Section == section && o.Instance == instance)
                                w.WriteElementString(o.Tag, XmlNamespace, ReadText(o.Definition));
                        // A full end tag even when empty: the tags are searched for as text.
                        w.WriteFullEndElement();
                    }
                }
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
        }

        /// <summary>Writes every parameter found in an XML file (a whole or a cut-down file) to the device.</summary>
        public void RestoreFromXML(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (XmlNode node in doc.DocumentElement.SelectNodes("//*"))
            {
                XmlElement sec = node as XmlElement;
                if (sec == null || sec.ParentNode == null || sec.ParentNode.LocalName != "Channel")
                    continue;
                string instance = sec.GetAttribute("Instance");
                foreach (XmlNode child in sec.ChildNodes)
                    if (child is XmlElement)
                        values[sec.LocalName + "|" + (instance == "" ? "0" : instance) + "|" + child.LocalName] = child.InnerText;
            }
            foreach (DeviceObject o in ObjectTable.Parameters)
            {
                string text;
                if (values.TryGetValue(o.Section + "|" + o.Instance + "|" + o.Tag, out text))
                    WriteText(o.Definition, text);
            }
        }

        /// <summary>Writes the binary image of the active parameters into a file (hex text).</summary>
        public void SaveToBinary(string path)
        {
            File.WriteAllText(path, ToHex(Conn.ReadBlock(ObjectTable.PARAMETER_IMAGE, 0)));
        }

        /// <summary>Makes the binary image in a file (hex text) the active parameters.</summary>
        public void RestoreFromBinary(string path)
        {
            Conn.WriteBlock(ObjectTable.PARAMETER_IMAGE, 0, FromHex(File.ReadAllText(path)));
        }

        public void RestoreFromFile(string path, enFileFormat format)
        {
            if (format == enFileFormat.XML)
                RestoreFromXML(path);
            else
                RestoreFromBinary(path);
        }

        private string ReadText(Definition def)
        {
            string text = Conn.Read(def);
            return def is DefinitionString ? Uri.UnescapeDataString(text) : text;
        }

        private void WriteText(Definition def, string text)
        {
            Conn.Write(def, def is DefinitionString ? Uri.EscapeDataString(text) : text.Trim());
        }

        private static string ToHex(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        private static byte[] FromHex(string text)
        {
            text = text.Trim();
            byte[] data = new byte[text.Length / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = Convert.ToByte(text.Substring(2 * i, 2), 16);
            return data;
        }
    }
}
