/*
 * Passes Livro select, insert, delete and update calls, keyed by Guid, straight to a LivroDAO and
 * returns its results unchanged, with no validation in between.
 */
using System;
using System.Collections.Generic;
using CF.Entidades;
using CF.Interfaces;
using CF.DAO;

namespace CF.BLL
{
    public class LivroBLL : ICrude<Livro, Guid>
    {
        private LivroDAO acessoaDados;

        /// <summary>
        /// A new LivroDAO is created for each LivroBLL, so instances never share one.
        /// </summary>
        public LivroBLL()
        {
            acessoaDados = new LivroDAO();
        }

        public List<Livro> SelecionarTudo()
        {
            return acessoaDados.SelecionarTudo();
        }

        public Livro Selecionar(Guid id)
        {
            return acessoaDados.Selecionar(id);
        }

        /// <summary>
        /// The Guid returned is the one the DAO reports for the inserted record.
        /// </summary>
        public Guid Incluir(Livro obj)
        {
            return acessoaDados.Incluir(obj);
        }

        public void Excluir(Guid id)
        {
            acessoaDados.Excluir(id);
        }

        public void Alterar(Livro obj)
        {
            acessoaDados.Alterar(obj);
        }
    }
}
