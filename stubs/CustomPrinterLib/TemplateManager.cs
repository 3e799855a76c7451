// Stand-in for CustomPrinterLib, the receipt printer's library, which no registry serves: its
// template manager reads the table of the characters the printer codes differently and the
// receipt templates, XML files shipped with TestApp.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace CustomPrinterLib
{
    public class TemplateManager
    {
        private readonly Dictionary<char, byte> characters = new Dictionary<char, byte>();
        private readonly Dictionary<string, XElement> templates = new Dictionary<string, XElement>();

        /// <summary>
        /// Reads the characters table: each Char element gives a character and its printer code.
        /// </summary>
        public void Init(string path)
        {
            foreach (XElement c in Load(path).Elements("Char"))
                characters[((string)c.Attribute("text"))[0]] = (byte)(int)c.Attribute("code");
        }

        /// <summary>
        /// Reads the template of that name from a file of templates in that language.
        /// </summary>
        public void LoadTemplate(string path, string language, string name)
        {
            XElement root = Load(path);
            templates[language + "/" + name] = root.Elements("Template").FirstOrDefault(t => (string)root.Attribute("language") == language && (string)t.Attribute("name") == name)
                ?? throw new InvalidDataException("No " + language + " template " + name + " in " + path);
        }

        internal XElement Template(string language, string name)
        {
            return templates[language + "/" + name];
        }

        // The printer's bytes: a character of the table takes its code, another ASCII character
        // itself, and any other a question mark.
        internal byte[] Encode(string text)
        {
            byte code;
            return text.Select(c => characters.TryGetValue(c, out code) ? code : c < 128 ? (byte)c : (byte)'?').ToArray();
        }

        private static XElement Load(string path)
        {
            using (Stream file = File.OpenRead(path))
                return XDocument.Load(file).Root;
        }
    }
}
