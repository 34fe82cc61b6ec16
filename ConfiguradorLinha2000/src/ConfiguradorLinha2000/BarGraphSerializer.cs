/*
 * Writes a BGConf as XML to movie.xml in the application's startup folder and reads it back from
 * that same fixed path using XmlSerializer.
 */
namespace ConfiguradorLinha2000 {
	using System.IO;
	using System.Xml.Serialization;

	public static class BarGraphSerializer {

		public static void SerializeToXML(BGConf bg) {
			XmlSerializer serializer = new XmlSerializer(typeof(BGConf));
			StreamWriter writer = new StreamWriter(System.Windows.Forms.Application.StartupPath + "\\movie.xml");
			serializer.Serialize(writer, bg);
			writer.Flush();
			writer.Close();
		}

		public static BGConf DeSerializeToXML() {
			BGConf bg;
			XmlSerializer serializer = new XmlSerializer(typeof(BGConf));
			// This throws if no earlier save has created movie.xml at this path.
			StreamReader reader = new StreamReader(System.Windows.Forms.Application.StartupPath + "\\movie.xml");
			bg = (BGConf)serializer.Deserialize(reader);
			reader.Close();
			return bg;
		}
	}
}
