namespace ConfiguradorLinha2000.Forms
{
    /// <summary>
    /// Janela de bargraphs. Só o que o código chama; o trabalho é de outra issue.
    /// </summary>
    public class BarGraphForm : Syncfusion.Windows.Forms.Office2007Form
    {
    }
}
