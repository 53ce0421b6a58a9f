/*
 * Declares FaixaHoraria with no fields or members, so instances carry no data.
 */
namespace SyraRel.Model
{
    class FaixaHoraria
    {
    }
}
