/*
 * Keeps program settings as elements under a Settings root in setup.xml, a name resolved against
 * the current working directory. The document is loaded once into the static _Log by
 * EnsureLogLoaded on the first property access. If the file is missing, a default with Edytor set
 * to rtf and SzybkiStart set to True is written and then loaded. Property setters change only the
 * in-memory document, and Save must be called to write it back to the file.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ObdaNor
{
    /// <summary>
    /// The SetupManager class keeps the program settings stored in setup.xml
    /// </summary>
    class SetupManager
    {
        /// <summary>
        /// Shared by all properties; null until the first EnsureLogLoaded call.
        /// </summary>
        static private XmlDocument _Log;
        static protected string GetUpdateLogFilename()
        {
            return "setup.xml";
        }
        static protected void LoadUpdateLog()
        {
            string filename = GetUpdateLogFilename();
            if (File.Exists(filename))
            {
                FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                try
                {
                    _Log = new XmlDocument();
                    _Log.Load(fs);
                }
                finally
                {
                    fs.Close();
                }
            }
            else
            {
                // A missing file is replaced with the defaults, and the recursive call then takes
                // the File.Exists branch and loads it.
                XmlTextWriter w = new XmlTextWriter(filename, Encoding.UTF8);
                w.IndentChar = ' ';
                w.Indentation = 4;
                w.Formatting = Formatting.Indented;

                w.WriteStartElement("Settings");
                w.WriteElementString("Edytor", "rtf");
                w.WriteElementString("SzybkiStart", "True");
                w.WriteEndElement();
                w.Close();

                LoadUpdateLog();
            }
        }
        static protected void EnsureLogLoaded()
        {
            if (_Log == null)
                LoadUpdateLog();

            // Getting past this check means _Log is set, so callers may use it directly after this
            // call.
            if (_Log == null)
                throw new Exception("The log file could not be loaded.");
        }
        static public void Save()
        {
            string filename = GetUpdateLogFilename();
            // FileMode.Create truncates an existing file, so the whole file is replaced by the
            // in-memory document.
            FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
            _Log.Save(fs);
            fs.Close();
        }

        static public string Edytor
        {
            get
            {
                EnsureLogLoaded();
                XmlElement el = _Log.SelectSingleNode("/Settings/Edytor") as XmlElement;
                // The Edytor element is expected to exist; both documents this class writes
                // contain it.
                return el.InnerText;
            }
            set
            {
                EnsureLogLoaded();
                XmlElement el = _Log.SelectSingleNode("/Settings/Edytor") as XmlElement;
                el.InnerText = value.ToString();
            }
        }
        static public bool SzybkiStart
        {
            get
            {
                EnsureLogLoaded();
                XmlElement el = _Log.SelectSingleNode("/Settings/SzybkiStart") as XmlElement;
                // A missing element reads as true; bool.Parse accepts True or False in any letter
                // case and throws on other text.
                if (el == null)
                    return true;
                return bool.Parse(el.InnerText);
            }
            set
            {
                EnsureLogLoaded();
                XmlElement el = _Log.SelectSingleNode("/Settings/SzybkiStart") as XmlElement;
                // When the element is missing, el is null and the assignment throws, which leads
                // into the catch block.
                try
                {
                    el.InnerText = value.ToString();
                }
                catch (Exception) 
                {
                    // Edytor is read before the file is overwritten, so its current value is
                    // carried into the rebuilt file.
                    string edytor = Edytor;

                    string filename = GetUpdateLogFilename();
                    XmlTextWriter w = new XmlTextWriter(filename, Encoding.UTF8);
                    w.IndentChar = ' ';
                    w.Indentation = 4;
                    w.Formatting = Formatting.Indented;

                    // The rebuilt document holds only Edytor and SzybkiStart, so other elements
                    // and unsaved in-memory changes are dropped when it is reloaded.
                    w.WriteStartElement("Settings");
                    w.WriteElementString("Edytor", edytor);
                    w.WriteElementString("SzybkiStart", "True");
                    w.WriteEndElement();
                    w.Close();

                    LoadUpdateLog();
                    el = _Log.SelectSingleNode("/Settings/SzybkiStart") as XmlElement;
                    // The requested value is then applied to the reloaded document, which still
                    // needs Save to reach the file.
                    el.InnerText = value.ToString();
                }
            }
        }
        static public Uri PublishUri
        {
            get
            {
                EnsureLogLoaded();
                // This and the following properties are kept under the same /Settings root as
                // Edytor. Until they are set, they read as null or false.
                XmlElement el = _Log.SelectSingleNode("/Settings/publishUri") as XmlElement;
                // The stored text must be an absolute URI, since the Uri constructor throws
                // otherwise.
                if (el != null)
                    return new Uri(el.InnerText);
                return null;
            }
            set
            {
                EnsureLogLoaded();
                XmlElement el = _Log.SelectSingleNode("/Settings/publishUri") as XmlElement;
                // The element is created under Settings on first set and stores the Uri's ToString
                // text.
                if (el == null)
                    el = _Log.SelectSingleNode("/Settings").AppendChild(
                      _Log.CreateElement("publishUri")) as XmlElement;
                el.InnerText = value.ToString();
            }
        }
        static public Type UpdateNotifierType
        {
            get
            {
                EnsureLogLoaded();
                XmlElement el = _Log.SelectSingleNode("/Settings/updateNotifierType") as XmlElement;
                // Type.GetType with a name alone returns null when the type cannot be found, so an
                // unloadable name reads as null.
                if (el != null)
                    return Type.GetType(el.InnerText);
                return null;
            }
            set
            {
                EnsureLogLoaded();
                XmlElement el = _Log.SelectSingleNode("/Settings/updateNotifierType") as XmlElement;
                if (el == null)
                    el = _Log.SelectSingleNode("/Settings").AppendChild(
                      _Log.CreateElement("updateNotifierType")) as XmlElement;
                // Null removes the element; when none existed, the element just created is removed
                // again, leaving the document unchanged.
                if (value != null)
                    el.InnerText = value.AssemblyQualifiedName;
                else
                    _Log.SelectSingleNode("/Settings").RemoveChild(el);
            }
        }
        static public bool RequiresDeploymentManifest
        {
            get
            {
                EnsureLogLoaded();
                XmlElement el = _Log.SelectSingleNode("/Settings/requiresDeploymentManifest") as XmlElement;
                // Absent reads as false; otherwise Convert.ToBoolean parses the text as True or
                // False and throws on anything it cannot parse.
                return (el != null && Convert.ToBoolean(el.InnerText));
            }
            set
            {
                EnsureLogLoaded();
                XmlElement el = _Log.SelectSingleNode("/Settings/requiresDeploymentManifest") as XmlElement;
                if (el == null)
                    el = _Log.SelectSingleNode("/Settings").AppendChild(
                      _Log.CreateElement("requiresDeploymentManifest")) as XmlElement;
                // False removes the element, which reads as false.
                if (value)
                    el.InnerText = value.ToString();
                else
                    _Log.SelectSingleNode("/Settings").RemoveChild(el);
            }
        }
    }
}
