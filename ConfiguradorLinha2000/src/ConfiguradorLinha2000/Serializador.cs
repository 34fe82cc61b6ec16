/*
 * Saves and loads objects as SOAP-formatted files, mostly picked through Windows Forms save and
 * open dialogs filtered by extension: .vrm for model data, .vr3 for graphs and .vrc for
 * configurations. A fixed conf\default.vr3 beside the executable is written and read without a
 * dialog. Every load sets TiposDosArquivos as the formatter's binder, which resolves a type name
 * only to a type in this assembly or to DataSet, Color or Version, and throws for anything else.
 * Dialog methods that return a value give false or null when the user cancels.
 */
using System;
using System.Runtime.Serialization.Formatters.Soap;
using System.IO;
using ConfiguradorLinha2000.Logging;

namespace ConfiguradorLinha2000
{
    public class Serializador
    {

        /// <summary>
        /// SoapFormatter needs every object in the graph to be marked serializable, otherwise
        /// Serialize throws SerializationException; File.Create replaces any file already at the
        /// chosen path.
        /// </summary>
        public bool serializarDadosDeModelo(Object obj)
        {
            System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
            save.Filter = "Arquivos VR-Model | *.vrm";
            if (save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SoapFormatter f = new SoapFormatter();
                FileStream arquivo = File.Create(save.FileName);
                f.Serialize(arquivo, obj);
                arquivo.Close();
                return true;
            }
            return false;
        }

        public Object DeserializarDadosDeModelo()
        {
            System.Windows.Forms.OpenFileDialog open = new System.Windows.Forms.OpenFileDialog();
            open.Filter = "Arquivos VR-Model | *.vrm";
            if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // A file naming a type the binder refuses makes Deserialize throw, and this method
                // lets that exception reach the caller.
                SoapFormatter formatter = new SoapFormatter { Binder = new TiposDosArquivos() };
                Object md;
                using (FileStream arquivo = new FileStream(open.FileName, FileMode.Open, FileAccess.Read))
                    md = formatter.Deserialize(arquivo);
                return md;

            }


            return null;
        }



        /// <summary>
        /// Same as serializarDadosDeModelo except for the .vr3 filter offered in the dialog.
        /// </summary>
        public bool serializarObjeto(Object obj)
        {
            System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
            save.Filter = "Arquivos VR-Graph | *.vr3";
            if (save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SoapFormatter f = new SoapFormatter();
                FileStream arquivo = File.Create(save.FileName);
                f.Serialize(arquivo, obj);
                arquivo.Close();
                return true;
            }
            return false;
        }

        public void serializarObjeto(Object obj, bool isDefault)
        {
            // The conf folder is not made by anything else.
            Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\conf");
            SoapFormatter f = new SoapFormatter();
            // The path must stay the same as the one DeserializarObjeto(Boolean) reads.
            FileStream arquivo = File.Create(System.Windows.Forms.Application.StartupPath + "\\conf\\default.vr3");
            f.Serialize(arquivo, obj);
            arquivo.Close();
        }


        /// <summary>
        /// Returns nothing, so the caller can't tell a cancelled dialog from a completed save.
        /// </summary>
        public void serializarObjetoConfiguracao(Object obj)
        {
            System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
            save.Filter = "Arquivos VR-Conf | *.vrc";
            if (save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SoapFormatter f = new SoapFormatter();
                FileStream arquivo = File.Create(save.FileName);
                f.Serialize(arquivo, obj);
                arquivo.Close();
            }
        }

        public Object DeserializarObjetoConfiguracao()
        {
            System.Windows.Forms.OpenFileDialog open = new System.Windows.Forms.OpenFileDialog();
            open.Filter = "Arquivos VR-Conf | *.vrc";
            if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SoapFormatter f = new SoapFormatter { Binder = new TiposDosArquivos() };
                FileStream arquivo = new FileStream(open.FileName, FileMode.Open, FileAccess.Read);
                Object m;
                // Any failure to read the file, including a type refused by the binder, closes the
                // stream, reports "Arquivo inconsistente" through Mensageiro.ShowError and yields
                // null.
                try
                {
                    m = f.Deserialize(arquivo);
                }
                catch
                {
                    arquivo.Close();
                    Mensageiro.ShowError("Arquivo inconsistente");
                    return null;
                }
                arquivo.Close();
                return m;
            }
            return null;
        }

        public Object DeserializarObjeto()
        {
            System.Windows.Forms.OpenFileDialog open = new System.Windows.Forms.OpenFileDialog();
            open.Filter = "Arquivos VR-Graph | *.vr3";
            if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SoapFormatter f = new SoapFormatter { Binder = new TiposDosArquivos() };
                Object m;
                using (FileStream arquivo = new FileStream(open.FileName, FileMode.Open, FileAccess.Read))
                    m = f.Deserialize(arquivo);
                return m;
            }
            return null;
        }

        /// <summary>
        /// Loads from a path given by the caller, with no dialog; a missing file or a refused type
        /// throws to the caller.
        /// </summary>
        public Object DeserializarObjeto(string fileName)
        {
            SoapFormatter f = new SoapFormatter { Binder = new TiposDosArquivos() };
            Object m;
            using (FileStream arquivo = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                m = f.Deserialize(arquivo);
            return m;
        }
        
        /// <summary>
        /// Reads the default file written by serializarObjeto(obj, isDefault). Any failure,
        /// including a missing conf folder or file, is logged as Erro 0002 and returns null.
        /// </summary>
        public Object DeserializarObjeto(Boolean def)
        {
            try
            {
                SoapFormatter f = new SoapFormatter { Binder = new TiposDosArquivos() };
                Object m;
                using (FileStream arquivo = new FileStream(System.Windows.Forms.Application.StartupPath + "\\conf\\default.vr3", FileMode.Open, FileAccess.Read))
                    m = f.Deserialize(arquivo);
                return m;
            }
            catch
            {
                Log.EscreverErro("Erro 0002: Falha na deserialização do objeto");
                return null;            
            }
        }
        
        public Objetos.Grafico lerObjeto()
        {
            System.Windows.Forms.OpenFileDialog open = new System.Windows.Forms.OpenFileDialog();
            open.Filter = "Arquivos VR-Graph | *.vr3";
            if (open.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SoapFormatter f = new SoapFormatter { Binder = new TiposDosArquivos() };
                Objetos.Grafico m;
                using (FileStream arquivo = new FileStream(open.FileName, FileMode.Open, FileAccess.Read))
                    m = (Objetos.Grafico)f.Deserialize(arquivo);
                return m;
            }
            return null;
        
        }

        
    }

    /// <summary>
    /// Lets a saved file name only the types these files hold: the program's own and the data set,
    /// colour and version they carry. Any other type is refused.
    /// </summary>
    class TiposDosArquivos : System.Runtime.Serialization.SerializationBinder
    {
        /// <summary>
        /// The only types from outside the program's assembly that a saved file may name.
        /// </summary>
        static readonly Type[] permitidos = { typeof(System.Data.DataSet), typeof(System.Drawing.Color), typeof(Version) };

        /// <summary>
        /// assemblyName is not consulted: the type name is looked up first in this assembly, then
        /// by full name in permitidos. For "System.Drawing.Color" the first lookup gives null and
        /// Array.Find returns typeof(Color); for "System.IO.FileInfo" both fail and
        /// SerializationException is thrown.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type t = typeof(TiposDosArquivos).Assembly.GetType(typeName) ?? Array.Find(permitidos, p => p.FullName == typeName);
            if (t == null)
                throw new System.Runtime.Serialization.SerializationException("Tipo não permitido no arquivo: " + typeName);
            return t;
        }
    }
}
