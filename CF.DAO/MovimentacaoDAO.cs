using CF.Entidades;
using CF.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CF.DAO
{
    /// <summary>
    /// Reaches the Movimentacao table through the LINQ to SQL context; each call makes a new
    /// context and works on the rows that it loads itself.
    /// </summary>
    public class MovimentacaoDAO : ICrude<Movimentacao, Guid>
    {
        public List<Movimentacao> SelecionarTudo()
        {
            ContextoFinanceiroDataContext contexto = new ContextoFinanceiroDataContext();
            return contexto.Movimentacaos.ToList();
        }

        public Movimentacao Selecionar(Guid id)
        {
            ContextoFinanceiroDataContext contexto = new ContextoFinanceiroDataContext();
            Movimentacao objMovimentacao = contexto.Movimentacaos.SingleOrDefault(x => x.Id == id);
            if (objMovimentacao == null)
                throw new Exception("Nao existe Movimentacao com este ID!");
            return objMovimentacao;
        }

        public Guid Incluir(Movimentacao obj)
        {
            ContextoFinanceiroDataContext contexto = new ContextoFinanceiroDataContext();
            obj.Id = Guid.NewGuid(); // a chave é gerada no cliente, como em LivroDAO
            contexto.Movimentacaos.InsertOnSubmit(obj);
            contexto.SubmitChanges();
            return obj.Id;
        }

        public void Excluir(Guid id)
        {
            ContextoFinanceiroDataContext contexto = new ContextoFinanceiroDataContext();
            contexto.Movimentacaos.DeleteAllOnSubmit(contexto.Movimentacaos.Where(x => x.Id == id));
            contexto.SubmitChanges();
        }

        public void Alterar(Movimentacao obj)
        {
            ContextoFinanceiroDataContext contexto = new ContextoFinanceiroDataContext();
            // the stored row is loaded in this context; an object of another context can't be attached
            foreach (Movimentacao x in contexto.Movimentacaos.Where(m => m.Id == obj.Id))
            {
                x.LivroId = obj.LivroId;
                x.MovimentoId = obj.MovimentoId;
                x.DetalheMovimento = obj.DetalheMovimento;
                x.DataPrevisao = obj.DataPrevisao;
                x.DataEfetiva = obj.DataEfetiva;
                x.Status = obj.Status;
                x.TipoMovimento = obj.TipoMovimento;
                x.ValorPrevisao = obj.ValorPrevisao;
                x.ValorEfetivo = obj.ValorEfetivo;
            }
            contexto.SubmitChanges();
        }
    }
}
