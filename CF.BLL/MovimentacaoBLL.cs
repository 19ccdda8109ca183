/*
 * Provides the ICrude operations for Movimentacao records keyed by Guid by forwarding each call to
 * its own MovimentacaoDAO. Results, including lists and inserted identifiers, come back exactly as
 * the DAO returns them.
 */
using System;
using System.Collections.Generic;
using CF.Entidades;
using CF.Interfaces;
using CF.DAO;

namespace CF.BLL
{
    public class MovimentacaoBLL : ICrude<Movimentacao, Guid>
    {
        private MovimentacaoDAO acessoaDados;

        /// <summary>
        /// The DAO is built here, so every method can rely on acessoaDados being set.
        /// </summary>
        public MovimentacaoBLL()
        {
            acessoaDados = new MovimentacaoDAO();
        }

        public List<Movimentacao> SelecionarTudo()
        {
            return acessoaDados.SelecionarTudo();
        }

        public Movimentacao Selecionar(Guid id)
        {
            return acessoaDados.Selecionar(id);
        }

        public Guid Incluir(Movimentacao obj)
        {
            return acessoaDados.Incluir(obj);
        }

        public void Excluir(Guid id)
        {
            acessoaDados.Excluir(id);
        }

        /// <summary>
        /// Any update rules are left to the DAO.
        /// </summary>
        public void Alterar(Movimentacao obj)
        {
            acessoaDados.Alterar(obj);
        }
    }
}
