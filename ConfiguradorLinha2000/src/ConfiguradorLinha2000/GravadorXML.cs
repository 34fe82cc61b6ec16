/*
 * Saves objects as XML in .vrd files and rebuilds them from XML text. Serializar lets the user
 * pick the file, then asks whether to compress it and delete the original; SerializarAuto writes
 * to a time-named file under the Saved folder without asking. Both serialize to a string first,
 * then write it, and compress through CompactarArquivo, which derives the .vrz name.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Velsarix.ZIP;

namespace ConfiguradorLinha2000
{
    using System.Windows.Forms;

    public static class GravadorXML
    {
        #region Methods (4) 

        // Public Methods (3) 

        public static void Serializar(object obj)
        {
            SaveFileDialog exp = new SaveFileDialog();
            exp.Filter = "Arquivos VR-Data (*.vrd)|*.vrd";
            // Nothing is written if the dialog is cancelled.
            if (exp.ShowDialog() == DialogResult.OK)
            {
                StringWriter sub = new StringWriter();
                XmlSerializer s = new XmlSerializer(obj.GetType());
                s.Serialize(sub, obj);
                StreamWriter sw = new StreamWriter(exp.FileName);
                sw.Write(sub.ToString());
                sw.Flush();
                sw.Close();

                if (Mensageiro.Question("Arquivo salvo com sucesso.\r\n\r\nDeseja compactar o arquivo salvo?") == DialogResult.Yes)
                {
                    CompactarArquivo(exp.FileName);
                    if (Mensageiro.Question("Arquivo compactado.\r\n\r\nDeseja excluir arquivo original?") == DialogResult.Yes)
                    {
                        // Removes the .vrd only after a second yes; the .vrz is kept.
                        File.Delete(exp.FileName);
                    }
                }
            }
        }
        public static void SerializarAuto(object obj, bool compactar)
        {
            if (!Directory.Exists(Application.StartupPath+"\\Saved"))
            {
                Directory.CreateDirectory(Application.StartupPath + "\\Saved");
            }

            string filename = Application.StartupPath + "\\Saved\\";
            // Name is the current time's ToBinary value with no extension; .vrd is added when
            // writing and .vrz when compressing.
            filename += System.DateTime.Now.ToBinary().ToString();
            StringWriter sub = new StringWriter();
            XmlSerializer s = new XmlSerializer(obj.GetType());
            s.Serialize(sub, obj);
            StreamWriter sw = new StreamWriter(filename + ".vrd");
            sw.Write(sub.ToString());
            sw.Flush();
            sw.Close();
            if (compactar)
            {
                // No extension here, so CompactarArquivo takes its else branch and appends .vrd
                // and .vrz itself.
                CompactarArquivo(filename);
                try
                {
                    // A failed delete is ignored, leaving both files in Saved.
                    File.Delete(filename + ".vrd");
                }
                catch
                {
                }
            }
        }
        public static object Deserializar(string xml, Type type)
        {
            try
            {
                StringReader stream = new StringReader(xml);
                XmlSerializer ser = new XmlSerializer(type);
                // type must match the serialized type or Deserialize throws
                // InvalidOperationException, which is rethrown.
                return ser.Deserialize(stream);
            }
            catch (Exception en)
            {
                throw en;
            }
        }

        // Private Methods (1) 

        private static void CompactarArquivo(string fileName)
        {
            // Replace changes every ".vrd" in the path, e.g. C:\x\a.vrd becomes C:\x\a.vrz.
            if (fileName.Contains(".vrd"))
                Compactador.CompressToFile(fileName, fileName.Replace(".vrd", ".vrz"));
            else
                Compactador.CompressToFile(fileName + ".vrd", fileName + ".vrz");
        }

        #endregion Methods 
    }
}
