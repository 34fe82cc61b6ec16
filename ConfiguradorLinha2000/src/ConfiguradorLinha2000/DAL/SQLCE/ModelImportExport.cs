/*
 * Copies an instrument model's configuration: the model row, its coils, its registers and the
 * preset values of its registers. A copy goes either to a new model name in the database, or out
 * to and back in from a file through Serializador. Each path inserts the model first, then coils,
 * then registers, then preset values. The preset step must follow the registers because it finds
 * each register's new id by model name and address. During a copy or import a LoadingForm runs on
 * its own thread, which is aborted when the work ends, and the three top-level operations report
 * errors through Mensageiro instead of throwing.
 */
using System;
using System.Data;
using System.Text;
using ConfiguradorLinha2000.Objetos;
using System.Data.SqlServerCe;
using ConfiguradorLinha2000.Lixeiro;
using System.Threading;

namespace ConfiguradorLinha2000.DAL.SQLCE
{
    class ModelImportExport
    {
        /// <summary>
        /// Thread that shows LoadingForm modally; ShowDialog keeps it busy until the form closes or
        /// the thread is aborted.
        /// </summary>
        private Thread t;
        private void Loading()
        {
            LoadingForm l = new LoadingForm();
            l.ShowDialog();
        }
        /// <summary>
        /// Copies model de under the name para, reading every child row from de and inserting it
        /// under para.
        /// </summary>
        public void IniciarOperacao(String de, String para)
        {
            try
            {
                t = new Thread(new ThreadStart(Loading));
                // The model is inserted before the loading form starts, so a failure at this step
                // shows its error without the form ever opening.
                InserirModelo(de, para);
                t.Start();
                InserirCoils(ObterCoilsPorModelo(de), para);
                InserirRegistro(ObterRegistrosPorModelo(de), para);
                InserirValoresPreDefinidosRegistro(ObterRegistrosPorModeloValorPreDefinido(de), para);
                t.Abort();
                Mensageiro.Show("Operação de cópia concluída.");
            }
            catch (SqlCeException e)
            {
                Mensageiro.ShowError("Ocorreu um erro no banco de dados.\nDetalhes: " + e.Message);
            }
            catch (Exception ex)
            {
                Mensageiro.ShowError("Ocorreu um erro durante a operação.\nDetalhes: " + ex.Message);
            }
            finally
            {
                t.Abort();
            }
        }
        /// <summary>
        /// Rebuilds a model from an exported file, in the table order GerarArquivoExportar writes:
        /// model, coils, registers, preset values.
        /// </summary>
        public void InserirAPartirDeDadosExportados()
        {
            try
            {
                t = new Thread(new ThreadStart(Loading));
                DataSet ds;
                Serializador s = new Serializador();
                // A null result ends the import with no message.
                ds = (DataSet)s.DeserializarDadosDeModelo();
                if (ds != null)
                {
                    // Model name from the first cell of the model table; every child row is
                    // inserted under it.
                    String de = ds.Tables[0].Rows[0][0].ToString();
                    DataSet model = new DataSet();
                    // Tables are copied because a DataTable belongs to one DataSet, and model is
                    // reused by swapping Tables[0], since each Inserir method reads only
                    // Tables[0].
                    model.Tables.Add(ds.Tables[0].Copy());
                    InserirModeloImportado(model);
                    t.Start();
                    model.Tables.RemoveAt(0);
                    model.Tables.Add(ds.Tables[1].Copy());
                    InserirCoils(model, de);
                    model.Tables.RemoveAt(0);
                    model.Tables.Add(ds.Tables[2].Copy());
                    InserirRegistro(model, de);
                    model.Tables.RemoveAt(0);
                    model.Tables.Add(ds.Tables[3].Copy());
                    InserirValoresPreDefinidosRegistro(model, de);
                    t.Abort();
                    Mensageiro.Show("Registro inserido!");
                }
            }
            catch (SqlCeException sc)
            {
                // Native error 25016 is reported to the user as the model already being
                // registered.
                if (sc.NativeError == 25016)
                {
                    Mensageiro.ShowError("Não foi possível completar a operação. O modelo já se encontra cadastrado!");
                }
                else
                {
                    Mensageiro.ShowError("Ocorreu um erro no banco de dados.\nDetalhes: " + sc.Message);
                }
            }
            catch (Exception ex)
            {
                Mensageiro.ShowError("Ocorreu um erro.\nDetalhes: " + ex.Message);
            }
            finally
            {
                t.Abort();
            }
        }
        /// <summary>
        /// Writes model de as a four-table DataSet through Serializador. The tray message appears
        /// only when serialisation returns true.
        /// </summary>
        public void GerarArquivoExportar(String de, Modelo md)
        {
            try
            {

                DataTable dt = new DataTable("modelos");
                DataTable coils = new DataTable("coils");
                DataTable reg = new DataTable("registros");
                DataTable valorPre = new DataTable("pre");
                DataSet ds = new DataSet();
                dt.Columns.Add("modelo");
                dt.Columns.Add("descricao");
                dt.Columns.Add("num_registros");
                dt.Columns.Add("num_coils");
                dt.Columns.Add("num_canais");
                dt.Columns.Add("reg_ignore");
                // The column order here is the order InserirModeloImportado reads back, with de
                // stored as the model name.
                Object[] col = { de, md.Descricao, md.Registros, md.Coils, md.Entradas, md.IgnorarRegistros };
                dt.Rows.Add(col);
                // The three child tables are named coils (the adapter's default name is kept), reg
                // and reg_pre. They must stay distinct, because this DataSet rejects duplicate
                // table names.
                coils = this.ObterCoilsPorModelo(de).Tables[0].Copy();
                reg = this.ObterRegistrosPorModelo(de).Tables[0].Copy();
                valorPre = this.ObterRegistrosPorModeloValorPreDefinido(de).Tables[0].Copy();
                ds.Tables.Add(dt);
                ds.Tables.Add(coils);
                ds.Tables.Add(reg);
                ds.Tables.Add(valorPre);

                Serializador serial = new Serializador();
                if (serial.serializarDadosDeModelo(ds))
                {
                    TrayNotification.MensagemTray("Exportação do modelo " + md.Model + " concluída.");
                }
            }
            catch (Exception e)
            {
                Mensageiro.ShowError("Ocorreu um erro durante a operação.\nDetalhes: " + e.Message);
            }
        }
        /// <summary>
        /// Expects one row with six columns in the export order: name, description, registers,
        /// coils, channels and ignored registers.
        /// </summary>
        private void InserirModeloImportado(DataSet d)
        {
            ModeloDal model_dal = new ModeloDal();
            Modelo m = new Modelo();
            DataRow r = d.Tables[0].Rows[0];
            m.Model = r[0].ToString();
            m.Descricao = r[1].ToString();
            m.Registros = Convert.ToInt32(r[2]);
            m.Coils = Convert.ToInt32(r[3]);
            m.Entradas = Convert.ToInt32(r[4]);
            m.IgnorarRegistros = r[5].ToString();
            model_dal.InserirModelo(m);
        }
        /// <summary>
        /// Loads model de, renames it to para and inserts it as a new model; every other field is
        /// copied unchanged.
        /// </summary>
        public void InserirModelo(String de, String para)
        {
            ModeloDal mdal = new ModeloDal();
            Modelo m = mdal.ObterModelosPorNome(de);
            m.Model = para;
            mdal.InserirModelo(m);
        }
        /// <summary>
        /// Each row needs the columns nome, endereco, valor, allow, descricao and cat. The model id
        /// comes from the argument, not from the row, which is how rows are moved to another model.
        /// </summary>
        public void InserirRegistro(DataSet s, String idDoModelo)
        {
            RegistroDal rdal = new RegistroDal();
            Registro r;
            foreach (DataRow dr in s.Tables[0].Rows)
            {
                r = new Registro();
                r.idDoModelo = idDoModelo;
                r.nome = dr["nome"].ToString();
                r.endereco = Convert.ToInt32(dr["endereco"]);
                r.valor = Convert.ToInt32(dr["valor"]);
                r.valoresPermitidos = Convert.ToInt32(dr["allow"]);
                r.descricao = dr["descricao"].ToString();
                r.Categoria = dr["cat"].ToString();
                rdal.InserirRegistro(r);
            }
            CatadorDeLixo.Lixo(rdal);
        }
        /// <summary>
        /// Same column set as the registers, inserted through CoilDal.
        /// </summary>
        public void InserirCoils(DataSet s, String idDoModelo)
        {
            CoilDal crdal = new CoilDal();
            Coil cr;
            foreach (DataRow dr in s.Tables[0].Rows)
            {
                cr = new Coil();
                cr.idDoModelo = idDoModelo;
                cr.nome = dr["nome"].ToString();
                cr.endereco = Convert.ToInt32(dr["endereco"]);
                cr.valor = Convert.ToInt32(dr["valor"]);
                cr.valoresPermitidos = Convert.ToInt32(dr["allow"]);
                cr.descricao = dr["descricao"].ToString();
                cr.Categoria = dr["cat"].ToString();
                crdal.InserirRegistro(cr);
            }
            CatadorDeLixo.Lixo(crdal);
        }
        /// <summary>
        /// Rows need endereco, nome and valor. A register with that address under idDoModelo must
        /// already exist, or Rows[0] throws and the caller shows the error.
        /// </summary>
        public void InserirValoresPreDefinidosRegistro(DataSet s, String idDoModelo)
        {
            ConexaoSQLCE c = new ConexaoSQLCE();
            ValoresPreDal d = new ValoresPreDal();
            RegistroDal r = new RegistroDal();
            SqlCeCommand cmd;
            foreach (DataRow dr in s.Tables[0].Rows)
            {
                cmd = new SqlCeCommand("SELECT id from registros where idDoModelo=@idDoModelo AND endereco = @endereco");
                c.AddParameter(cmd, "@idDoModelo", idDoModelo ?? "", SqlDbType.NVarChar);
                c.AddParameter(cmd, "@endereco", Convert.ToInt32(dr["endereco"]), SqlDbType.Int);
                DataSet ds = c.ExecuteDataSet(cmd);
                ValorPre v = new ValorPre();
                v.idRegistro = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                v.Nome = dr["nome"].ToString();
                v.Valor = dr["valor"].ToString();
                d.InserirValor(v);
            }
            CatadorDeLixo.Lixo(d);
            CatadorDeLixo.Lixo(r);
        }
        /// <summary>
        /// Registers of model md ordered by address; a null md is matched as the empty string.
        /// </summary>
        public DataSet ObterRegistrosPorModelo(String md)
        {
            ConexaoSQLCE conn = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();
            DataSet ds = new DataSet();

            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * FROM registros where idDoModelo=@idDoModelo ORDER BY endereco ASC");

            cmd.CommandText = sb.ToString();
            conn.AddParameter(cmd, "@idDoModelo", md ?? "", SqlDbType.NVarChar);

            try
            {
                ds = conn.ExecuteDataSet(cmd);
                ds.Tables[0].TableName = "reg";
                return ds;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public DataSet ObterCoilsPorModelo(String md)
        {
            ConexaoSQLCE conn = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();
            DataSet ds = new DataSet();

            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * FROM coils where idDoModelo=@idDoModelo ORDER BY endereco ASC");

            cmd.CommandText = sb.ToString();
            conn.AddParameter(cmd, "@idDoModelo", md ?? "", SqlDbType.NVarChar);

            try
            {
                ds = conn.ExecuteDataSet(cmd);
                return ds;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Only registers with allow = 1 are included. Each value carries its register's address so
        /// an import can match it by address rather than by the old id.
        /// </summary>
        public DataSet ObterRegistrosPorModeloValorPreDefinido(String md)
        {
            ConexaoSQLCE conn = new ConexaoSQLCE();
            SqlCeCommand cmd = new SqlCeCommand();
            DataSet ds = new DataSet();

            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT valores.*, registros.endereco FROM valores INNER JOIN registros ON registros.id = valores.id_registro where registros.idDoModelo=@idDoModelo AND  registros.allow = 1 ORDER BY registros.endereco ASC");

            cmd.CommandText = sb.ToString();
            conn.AddParameter(cmd, "@idDoModelo", md ?? "", SqlDbType.NVarChar);

            try
            {
                ds = conn.ExecuteDataSet(cmd);
                ds.Tables[0].TableName = "reg_pre";
                return ds;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
