/*
 * Gives the Livro table a typed DataTable and the parameterized SQL that reads and writes it. Each
 * query method of LivroTableAdapter builds a statement with SqlParameter values and hands it to
 * Preencher, which fills a new LivroDataTable, or to Executar, which runs it and returns the
 * affected row count. The table makes its rows as LivroRow, whose properties read the four columns
 * by name. Calls share no state, and each one opens and disposes its own connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace CF.DAO
{
    /// <summary>
    /// Typed DataSet of the Livro table, in the shape that the DataSet designer gives, with the
    /// members that LivroDAO uses.
    /// </summary>
    public partial class dsFinanceiro : DataSet
    {
        public partial class LivroDataTable : DataTable
        {
            public LivroDataTable() : base("Livro")
            {
                // Fill puts each result column into the column of the same name, so these names
                // must match the SELECT list. The types must match the casts in LivroRow, because
                // unboxing to another type throws InvalidCastException.
                Columns.Add("Id", typeof(Guid));
                Columns.Add("MesRef", typeof(byte));
                Columns.Add("AnoRef", typeof(short));
                Columns.Add("emailUsuario", typeof(string));
            }

            /// <summary>
            /// Makes NewRow and Fill create LivroRow objects, so the rows of this table can be cast
            /// to LivroRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LivroRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(LivroRow);
            }
        }

        public partial class LivroRow : DataRow
        {
            internal LivroRow(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>
            /// Each getter unboxes the stored value directly, so a DBNull in that column throws
            /// InvalidCastException rather than giving null or a default.
            /// </summary>
            public Guid Id { get { return (Guid)this["Id"]; } }
            public byte MesRef { get { return (byte)this["MesRef"]; } }
            public short AnoRef { get { return (short)this["AnoRef"]; } }
            public string emailUsuario { get { return (string)this["emailUsuario"]; } }
        }
    }
}

namespace CF.DAO.dsFinanceiroTableAdapters
{
    /// <summary>
    /// Table adapter of Livro: each query opens its own connection for the call.
    /// </summary>
    public partial class LivroTableAdapter : System.ComponentModel.Component
    {
        private const string conexao = @"Data Source=.;Initial Catalog=ControleFinanceiro;Integrated Security=True";
        private const string selecao = "SELECT [Id], [MesRef], [AnoRef], [emailUsuario] FROM [Livro]";

        public dsFinanceiro.LivroDataTable GetData()
        {
            return Preencher(selecao);
        }

        public dsFinanceiro.LivroDataTable GetDataByID(Guid Id)
        {
            return Preencher(selecao + " WHERE [Id] = @Id", new SqlParameter("@Id", Id));
        }

        public int Insert(Guid Id, byte MesRef, short AnoRef, string emailUsuario)
        {
            return Executar("INSERT INTO [Livro] ([Id], [MesRef], [AnoRef], [emailUsuario]) VALUES (@Id, @MesRef, @AnoRef, @emailUsuario)",
                new SqlParameter("@Id", Id), new SqlParameter("@MesRef", MesRef),
                new SqlParameter("@AnoRef", AnoRef), new SqlParameter("@emailUsuario", emailUsuario));
        }

        /// <summary>
        /// Returns the count from ExecuteNonQuery, which is 0 when no row has that Id.
        /// </summary>
        public int LivroDelete(Guid Original_Id)
        {
            return Executar("DELETE FROM [Livro] WHERE [Id] = @Original_Id", new SqlParameter("@Original_Id", Original_Id));
        }

        public int LivroUpdate(byte MesRef, short AnoRef, string emailUsuario, Guid Original_Id)
        {
            return Executar("UPDATE [Livro] SET [MesRef] = @MesRef, [AnoRef] = @AnoRef, [emailUsuario] = @emailUsuario WHERE [Id] = @Original_Id",
                new SqlParameter("@MesRef", MesRef), new SqlParameter("@AnoRef", AnoRef),
                new SqlParameter("@emailUsuario", emailUsuario), new SqlParameter("@Original_Id", Original_Id));
        }

        private dsFinanceiro.LivroDataTable Preencher(string sql, params SqlParameter[] parametros)
        {
            dsFinanceiro.LivroDataTable tabela = new dsFinanceiro.LivroDataTable();
            using (SqlDataAdapter adaptador = new SqlDataAdapter(sql, conexao))
            {
                adaptador.SelectCommand.Parameters.AddRange(parametros);
                // Fill opens the adapter's closed connection and closes it again when done. For
                // GetData the parameter array is empty, so AddRange adds nothing.
                adaptador.Fill(tabela);
            }
            return tabela;
        }

        private int Executar(string sql, params SqlParameter[] parametros)
        {
            using (SqlConnection objcon = new SqlConnection(conexao))
            using (SqlCommand objcommand = new SqlCommand(sql, objcon))
            {
                objcommand.Parameters.AddRange(parametros);
                // The using blocks dispose the command and the connection even when Open or
                // ExecuteNonQuery throws.
                objcon.Open();
                return objcommand.ExecuteNonQuery();
            }
        }
    }
}
