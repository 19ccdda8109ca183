using CF.Entidades;
using CF.Interfaces;
using System;
using System.Collections.Generic;

namespace CF.DAO
{
    /// <summary>
    /// Each call makes a new table adapter, so every query runs on its own connection.
    /// </summary>
    public class LivroDAO : ICrude<Livro, Guid>
    {
        public List<Livro> SelecionarTudo()
        {
            // chama método GetData do TableAdapter
            dsFinanceiroTableAdapters.LivroTableAdapter adpLivro = new dsFinanceiroTableAdapters.LivroTableAdapter();
            List<Livro> lstLivro = new List<Livro>(); // instancia uma coleção do tipo Livro 
            // x recebe o cursor da tabela
            foreach (dsFinanceiro.LivroRow x in adpLivro.GetData().Rows)
            {
                Livro objLivro = new Livro();
                objLivro.Id = x.Id;
                objLivro.MesRef = x.MesRef;
                objLivro.AnoRef = x.AnoRef;
                objLivro.emailUsuario = x.emailUsuario;

                lstLivro.Add(objLivro); // referenciando a lista de livros com os objetos que percorre na tabela
            }
            return lstLivro;
        }

        public Livro Selecionar(Guid id)
        {
            // chama método GetdataByID do TableAdapter, passará o gu id
            dsFinanceiroTableAdapters.LivroTableAdapter adpLivro = new dsFinanceiroTableAdapters.LivroTableAdapter();
            // x recebe a linha filtrada pelo id passado como parametro
            foreach (dsFinanceiro.LivroRow x in adpLivro.GetDataByID(id).Rows)
            {
                // Rows of a filled table are never null, so this always takes the first row.
                if (x != null)
                {
                    Livro objLivro = new Livro();
                    objLivro.Id = x.Id;
                    objLivro.MesRef = x.MesRef;
                    objLivro.AnoRef = x.AnoRef;
                    objLivro.emailUsuario = x.emailUsuario;
                    return objLivro;
                }
            }
            // Reached only when GetDataByID returns no row.
            throw new Exception("Nao existe Livro com este ID!");
        }

        public Guid Incluir(Livro obj)
        {
            dsFinanceiroTableAdapters.LivroTableAdapter adpLivro = new dsFinanceiroTableAdapters.LivroTableAdapter();    
            // The key is made in the client before the insert, so the caller's obj carries the new
            // Id after the call.
            obj.Id = Guid.NewGuid(); // gerando o GUID do tipo SQLSERVER. id é chave primária
            adpLivro.Insert(obj.Id, obj.MesRef, obj.AnoRef, obj.emailUsuario);
            return obj.Id;
        }

        public void Excluir(Guid id)
        {
            dsFinanceiroTableAdapters.LivroTableAdapter adpLivro = new dsFinanceiroTableAdapters.LivroTableAdapter();
            adpLivro.LivroDelete(id);
        }

        public void Alterar(Livro obj)
        {
            dsFinanceiroTableAdapters.LivroTableAdapter adpLivro = new dsFinanceiroTableAdapters.LivroTableAdapter();
            // LivroUpdate takes the key last, after the columns it sets; the order must follow the
            // adapter query's parameters.
            adpLivro.LivroUpdate(obj.MesRef, obj.AnoRef, obj.emailUsuario, obj.Id);
        }
    }
}
