using ConfiguradorLinha2000.DAL.SQLCE;
using ConfiguradorLinha2000.Objetos;

namespace ConfiguradorLinha2000
{
    public partial class ModelosForm
    {
        /// <summary>
        /// Each operation uses a new ModelImportExport; the click handlers reload the list
        /// afterwards.
        /// </summary>
        partial void Copiar(string de, string para)
        {
            new ModelImportExport().IniciarOperacao(de, para);
        }

        partial void Exportar(Modelo md)
        {
            new ModelImportExport().GerarArquivoExportar(md.Model, md);
        }

        partial void Importar()
        {
            new ModelImportExport().InserirAPartirDeDadosExportados();
        }
    }
}
