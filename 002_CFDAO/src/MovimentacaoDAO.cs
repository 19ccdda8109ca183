using CF.Entidades;
using CF.Interfaces;

namespace CF.DAO
{
    /// <summary>
    /// Empty class with no members; the Movimento table is handled by MovimentoDAO.
    /// </summary>
    public class MovimentacaoDAO
    {
    }
}
