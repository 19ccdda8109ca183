using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;  // Para usar banco de dados SQLServer.
using CF.Entidades;
using CF.Interfaces;

namespace CF.DAO
{
    /// <summary>
    /// Each method opens its own connection and closes it in finally, so no connection outlives a
    /// call.
    /// </summary>
    public class MovimentoDAO : ICrude<Movimento, int>
    {
        // atenção para o caminho do seu banco de dados.
        // Nao esquecer de criar Login no SQLServer
        private const string conexao = @"Data Source=.;Initial Catalog=ControleFinanceiro;Integrated Security=True";

        // SELECT Tudo        
        public List<Movimento> SelecionarTudo()
        {               
                // Primeiro cria uma conexao
                SqlConnection objcon = new SqlConnection(conexao);
                try
                {
                    objcon.Open();
                    List<Movimento> lstMovimento = new List<Movimento>();
                    // Logo em seguida, executa uma consulta SQL (yes, using select command) 
                    // Cria-se um comando SQL
                    string sql = "SELECT [Id] ,[Descricao] FROM [Movimento]";

                    // Cria-se um objeto comando, que recebe como parametros (string e uma conexao)
                    SqlCommand objcommand = new SqlCommand(sql, objcon);

                    // Cria-se um Datareader  a partir do comando, para isso executa o comando
                    SqlDataReader objdataReader = objcommand.ExecuteReader();

                    // Enquanto tiver linhas para ler, ler as proximas
                    while (objdataReader.Read())
                    {
                        // Column 0 is Id and column 1 is Descricao, by their order in the SELECT;
                        // reordering the columns breaks these Get calls.
                        Movimento objMovimento = new Movimento();
                        // atribui as colunas do banco relacional para o (obj)
                        objMovimento.Id = objdataReader.GetInt32(0);
                        // GetString throws on a NULL Descricao, so one NULL row aborts the whole
                        // list.
                        objMovimento.Nome = objdataReader.GetString(1);
                        
                        lstMovimento.Add(objMovimento);
                    }
                    return lstMovimento;
                }
                catch (Exception msg)
                {
                    // Rethrowing with a bare throw keeps the original stack trace; the finally
                    // still closes the connection.
                    throw;
                }
                finally
                {
                    objcon.Close();
                }
        }

        // SELECT com parametros ou condiçoes
        public Movimento Selecionar(int id)
        {
            SqlConnection objcon = new SqlConnection(conexao);
            try
            {
                objcon.Open();
                // Id is the key, so this returns at most one row and a single Read is enough.
                string sql = "SELECT [Id] ,[Descricao] FROM [Movimento] WHERE [Id] = @identificador";
                SqlCommand objcommand = new SqlCommand(sql, objcon);
                // Consiste na transmissao de parametros
                objcommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@identificador", id));

                SqlDataReader objdataReader = objcommand.ExecuteReader();
                // Como o WHERE me retorna 0 ou 1 resultado no Banco, usar IF apenas
                if (objdataReader.Read())
                {
                    Movimento objMovimento = new Movimento();
                    objMovimento.Id = objdataReader.GetInt32(0);
                    // The Descricao column maps to the Nome property.
                    objMovimento.Nome = objdataReader.GetString(1);
                    return objMovimento;
                }
                else
                    throw new Exception("Nao existe Movimento com este ID: " + id);
            }
            catch (Exception msg)
            {
                throw;
            }
            finally
            {
                objcon.Close();
            }
        }

        // INSERT - Inclui um movimento
        public int Incluir(Movimento obj)
        {
            SqlConnection objcon = new SqlConnection(conexao);
            try
            {
                objcon.Open();
                // The batch returns the new key; @@IDENTITY is the last identity made in this
                // session, trigger inserts included.
                string sql = "INSERT INTO [Movimento] ([Descricao]) VALUES (@descricao); select @@IDENTITY;";
                SqlCommand objcommand = new SqlCommand(sql, objcon);
                
                objcommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@descricao", obj.Nome));

                // ExecuteScalar returns a decimal from @@IDENTITY, so Convert is needed rather
                // than a cast.
                return Convert.ToInt32(objcommand.ExecuteScalar());
            }
            catch (Exception msg)
            {
                throw;
            }
            finally
            {
                objcon.Close();
            }
        }

        // DELETE - Exclui 
        public void Excluir(int id)
        {
            SqlConnection objcon = new SqlConnection(conexao);
            try
            {
                objcon.Open();
                // Deleting an Id that does not exist changes zero rows and raises no error.
                string sql = "DELETE FROM [Movimento] WHERE Id = @identificador";
                SqlCommand objcommand = new SqlCommand(sql, objcon);
                objcommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@identificador", id));
                // retorna numero de linhas excluidas
                int i = objcommand.ExecuteNonQuery();    
            }
            catch (Exception msg)
            {
                throw;
            }
            finally
            {
                objcon.Close();
            }
        }

        // UPDATE - Alterar
        public void Alterar(Movimento obj)
        {
            SqlConnection objcon = new SqlConnection(conexao);
            try
            {
                objcon.Open();
                string sql = "UPDATE [Movimento] SET [Descricao] = @Descricao WHERE Id = @identificador";                
                SqlCommand objcommand = new SqlCommand(sql, objcon);
                
                // SQL Server matches parameter names without regard to case, so @descricao fills
                // @Descricao.
                objcommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@descricao", obj.Nome));
                objcommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@identificador", obj.Id));
                // Recebe o numero de linhas alteradas
                int i = objcommand.ExecuteNonQuery();
            }
            catch (Exception msg)
            {
                throw;
            }
            finally
            {
                objcon.Close();
            }
        }
    }
}
