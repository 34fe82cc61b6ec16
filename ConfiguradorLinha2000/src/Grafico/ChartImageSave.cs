/*
 * Declares ChartImageSave, a delegate type that takes no arguments and returns nothing.
 */
namespace Grafico
{
    public delegate void ChartImageSave();
}
