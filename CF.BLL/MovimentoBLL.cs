/*
 * Implements ICrude for Movimento records with int keys rather than Guid. Each call is handed to a
 * MovimentoDAO held by this instance, with no added logic.
 */
using System.Collections.Generic;
using CF.Entidades;
using CF.Interfaces;
using CF.DAO;

namespace CF.BLL
{
    public class MovimentoBLL : ICrude<Movimento, int>
    {
        private MovimentoDAO acessoaDados;

        public MovimentoBLL()
        {
            acessoaDados = new MovimentoDAO();
        }

        public List<Movimento> SelecionarTudo()
        {
            return acessoaDados.SelecionarTudo();
        }

        public Movimento Selecionar(int id)
        {
            return acessoaDados.Selecionar(id);
        }

        /// <summary>
        /// The int identifier comes from MovimentoDAO.Incluir and is returned as is.
        /// </summary>
        public int Incluir(Movimento obj)
        {
            return acessoaDados.Incluir(obj);
        }

        /// <summary>
        /// Nothing here checks whether the id exists before the DAO is called.
        /// </summary>
        public void Excluir(int id)
        {
            acessoaDados.Excluir(id);
        }

        public void Alterar(Movimento obj)
        {
            acessoaDados.Alterar(obj);
        }
    }
}
