using System.Collections.Generic;

namespace CF.Interfaces
{
    /// <summary>
    /// The five operations that every BLL and DAO class offers for its entity T, keyed by K.
    /// </summary>
    public interface ICrude<T, K>
    {
        List<T> SelecionarTudo();
        T Selecionar(K id);
        K Incluir(T obj);
        void Excluir(K id);
        void Alterar(T obj);
    }
}
